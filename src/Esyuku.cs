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
		var zztest = targetc.transform.position;
		if (zztest.z != -360)
        {
			bkpos = zztest.z;
			zztest.z = -360;
		}
        else
        {
			zztest.z = bkpos;
        }
		targetc.transform.position = new Vector3(0, 0, zztest.z); //esuku 
	}
}
