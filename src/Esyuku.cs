/*
 * ClickTest toggles targetc's z between -360 and the previous z saved in bkpos, resetting x and y
 * to 0.
 */
using UnityEngine;
using static Startmen;

public class Esyuku : MonoBehaviour
{
	public static float bkpos = -360;
	void Start()
	{         
	}

	//ボタンをクリックしたときの処理
	public void ClickTest()
	{
		var camPos = targetc.transform.position;
		if (camPos.z != -360)
        {
			bkpos = camPos.z;
			camPos.z = -360;
		}
        else
        {
			camPos.z = bkpos;
        }
		targetc.transform.position = new Vector3(0, 0, camPos.z); //esuku 
	}
}
