/*
 * On pointer enter, unless inpon is 1, clears StmText; when st is 0 it only shows targetym,
 * otherwise it hides targettpt and shows targetkdd (if inpon is 0), targetwt, targetskb, targetkdb
 * and targetksmj.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Startmen;

public class Arawaru : MonoBehaviour,
	IPointerEnterHandler
{
	public Text StmText;
	void Start()
	{
	}
    public void OnPointerEnter(PointerEventData eventData)
    {
		if (inpon == 1) { return; }
		StmText.text = "";
		if (st == 0)
		{
			targetym.gameObject.SetActive(true);
			return;
		}
		targettpt.gameObject.SetActive(false);
		if (inpon == 0)
		{
			targetkdd.gameObject.SetActive(true);
		}
		targetwt.gameObject.SetActive(true);
		targetskb.gameObject.SetActive(true);
		targetkdb.gameObject.SetActive(true);
		targetksmj.gameObject.SetActive(true);
	}
}
