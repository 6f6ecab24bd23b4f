/*
 * Moves the camera 20 units further back along z on each click, stopping at -360.
 */
using UnityEngine;

public class Syukusyo : MonoBehaviour
{
	private void Start()
	{
	}

	private void Update()
	{
	}

	public void ClickTest()
	{
		Vector3 position = Startmen.targetc.transform.position;
		position.z -= 20f;
		if (position.z <= -360f)
		{
			position.z = -360f;
		}
		// x and y are reset to 0; e.g. z -350 becomes -370, which is clamped to -360.
		Startmen.targetc.transform.position = new Vector3(0f, 0f, position.z);
	}
}
