/*
 * Clickbig raises shb by 5 and applies it to the MainText object if hjdt is 0 or the SubText
 * object if hjdt is 1, both found by the jnr suffix; the hint shows shb + 25, so the default -25
 * reads as 0.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.UI;
using static Startmen;

public class Habakk : MonoBehaviour,
	IPointerEnterHandler
{
	public Text SpText;
	TextMeshPro Name0;
	TextMeshPro Name1;

    public void OnPointerEnter(PointerEventData eventData)
    {
		float ht = shb + 25;
		SpText.text = "文字列の幅を拡げる。文字間スペース " + ht.ToString() + "\r\n";
	}
	public void Clickbig()
	{
		GameObject nameObj0 = GameObject.Find("MainText" + jnr);
		GameObject nameObj1 = GameObject.Find("SubText" + jnr);
		Name0 = nameObj0.GetComponent<TextMeshPro>();
		Name1 = nameObj1.GetComponent<TextMeshPro>();

		shb = shb + 5;
		if(hjdt == 0) { Name0.characterSpacing = shb; }
		if (hjdt == 1) { Name1.characterSpacing = shb; }

		float ht = shb + 25;
		SpText.text = "文字列の幅を拡げる。文字間スペース " + ht.ToString() + "\r\n";
	}
}
