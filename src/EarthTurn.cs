using UnityEngine;
using static Startmen;

public class EarthTurn : MonoBehaviour
{
	public float rotateX = 0;    //Ｘ方向
	public float rotateY = -0.1f;    //Ｙ方向
	public float rotateZ = 0;    //Ｚ方向

	// Update is called once per frame
	void Update()
	{
		if (st == 1) { return; }
		this.transform.Rotate(rotateX, rotateY, rotateZ);
	}
}
