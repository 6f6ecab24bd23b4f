/*
 * Each frame, the material becomes fully transparent when the distance to targetc plus targetc's z
 * is at least zero, and opaque otherwise.
 */
using UnityEngine;
using static Startmen;

public class Distance :MonoBehaviour
{
	// Update is called once per frame
	private void Update()
	{
		// オブジェクト間の距離を取得
		float distance = Vector3.Distance(targetc.transform.position, this.transform.position);
		Vector3 apo = targetc.transform.position;
		float beyondCentre = distance + apo.z;
		// しきい値より遠い場合は透明にする
		Color col = GetComponent<Renderer>().material.color;
		if (beyondCentre >= 0)
		{
			col.a = 0;
		}
		else
		{
			col.a = 1.0f;
		}
		GetComponent<Renderer>().material.color = col;
	}
}
