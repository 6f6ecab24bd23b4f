/*
 * Clicktest finds the MainText and SubText objects whose names end with jnr, resets both to
 * spacing -25 and size 50, and writes those values into shb and fsz, which the enlarge and shrink
 * handlers step from.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using TMPro;
using UnityEngine.UI;
using static Startmen;

public class Defort : MonoBehaviour,
	IPointerEnterHandler
{
	public Text SpText;
	TextMeshPro Name0;
	TextMeshPro Name1;

	void Start()
	{
	}
    public void OnPointerEnter(PointerEventData eventData)
    {
		SpText.text = "文字の大きさ、幅を標準にする。\r\n";
	}
	public void Clicktest()
	{
		GameObject nameObj0 = GameObject.Find("MainText" + jnr);
		GameObject nameObj1 = GameObject.Find("SubText" + jnr);
		Name0 = nameObj0.GetComponent<TextMeshPro>();
		Name1 = nameObj1.GetComponent<TextMeshPro>();
		shb = -25;
		Name0.characterSpacing = shb;
		Name1.characterSpacing = shb;

		fsz = 50;
		Name0.fontSize = fsz;
		Name1.fontSize = fsz;
	}
}
