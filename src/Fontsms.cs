/*
 * Clicksmall lowers the shared font size fsz by 5, never below 20, applies it to the MainText and
 * SubText objects whose names end with jnr, and shows the new size in SpText; hovering shows the
 * current size.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.UI;
using static Startmen;

//文字小
public class Fontsms : MonoBehaviour,
	IPointerEnterHandler
{
	public Text SpText;
	TextMeshPro Name0;
	TextMeshPro Name1;

    public void OnPointerEnter(PointerEventData eventData)
    {
		SpText.text = "文字を縮小する。文字サイズ " + fsz.ToString() + "\r\n";
	}
	public void Clicksmall()
	{
		GameObject nameObj0 = GameObject.Find("MainText" + jnr);
		GameObject nameObj1 = GameObject.Find("SubText" + jnr);
		Name0 = nameObj0.GetComponent<TextMeshPro>();
		Name1 = nameObj1.GetComponent<TextMeshPro>();

		fsz = fsz - 5;
		if (fsz < 20) { fsz = 20; }

		Name0.fontSize = fsz;
		Name1.fontSize = fsz;

		SpText.text = "文字を縮小する。文字サイズ " + fsz.ToString() + "\r\n";
	}
}
