/*
 * On pointer enter, unless Read.ysu is positive, hides every active object tagged Bton and, when
 * st is 1, shows targettpt.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using static Startmen;

public class Allkesu : MonoBehaviour,
	IPointerEnterHandler
{
	void Start()
	{
	}

    public void OnPointerEnter(PointerEventData eventData)
    {
		if (Read.ysu > 0) { return; }	//読み込み中
		GameObject[] objects = GameObject.FindGameObjectsWithTag("Bton");	//ボタンは非表示
		foreach (GameObject obj in objects) 
		{ 
			obj.SetActive(false);
		}
		if (st == 1)
		{
			targettpt.gameObject.SetActive(true);
		}
	}
}
