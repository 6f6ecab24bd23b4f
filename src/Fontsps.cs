/*
 * Clickbig raises the shared font size fsz by 5, never above 150, applies it to the MainText and
 * SubText objects whose names end with jnr, and shows the new size in SpText; hovering shows the
 * current size.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.UI;
using static Startmen;

public class Fontsps : MonoBehaviour,
	IPointerEnterHandler
{
	public Text SpText;
	TextMeshPro Name0;
	TextMeshPro Name1;
    public void OnPointerEnter(PointerEventData eventData)
    {
		SpText.text = "文字を拡大する。文字サイズ " + fsz.ToString() + "\r\n";
	}
	//ボタンをクリックしたときの処理
	public void Clickbig()
	{
		GameObject nameObj0 = GameObject.Find("MainText" + jnr);
		GameObject nameObj1 = GameObject.Find("SubText" + jnr);
		Name0 = nameObj0.GetComponent<TextMeshPro>();
		Name1 = nameObj1.GetComponent<TextMeshPro>();

		fsz = fsz + 5;
		if (fsz > 150) { fsz = 150; }

		Name0.fontSize = fsz;
		Name1.fontSize = fsz;

		SpText.text = "文字を拡大する。文字サイズ " + fsz.ToString() + "\r\n";
	}
}
