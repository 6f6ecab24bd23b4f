/*
 * Returns the display to the current year when clicked, unless an edit is open. It resets
 * navigation values in Startmen and Warp, updates the year texts and band position, clears hints
 * and the selection, then redraws through Startmen.Hyojinm.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class Susummax : MonoBehaviour
{
	public Text StmText;

	public Text NenText;

	public Text SpText;

	public Text TopText;

	private void Start()
	{
	}

	public void ClickTest()
	{
		if (Startmen.inpon != 1)
		{
			Startmen.btnc = 0;
			Startmen.jbng = 3;
			Warp.tnfb = 1;
			Warp.tnbg = 11;
			Warp.tnlp = 6;
			Startmen.scnen = DateTime.Now.Year;
			NenText.text = Startmen.scnen.ToString();
			TopText.text = NenText.text + "年";
			Vector3 localPosition = Startmen.targetjob.transform.localPosition;
			// Both bands follow the year: 2024 gives x = -2024 * 0.5 - 300 = -1312.
			localPosition.x = -Startmen.scnen * 0.5f - 300f;
			Startmen.targetjob.transform.localPosition = localPosition;
			Startmen.targetcjob.transform.localPosition = localPosition;
			StmText.text = "";
			SpText.text = "";
			Startmen.nbr = 0;
			Startmen.Hyojinm();
		}
	}
}
