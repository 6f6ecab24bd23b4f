/*
 * Opens editing of the selected label row. Hovering shows a hint with the selected name, or asks
 * for a name to be clicked first, unless gt, gtk or gts is 1. ClickTest copies the row's globe
 * angles, label angle, font size, spacing, colour and year range into Startmen, the Dekigoto
 * template and its text, the colour dropdown and the two year fields. It then removes the row's
 * drawn copy and hides tagged buttons, and sets inpon to 1 so other handlers stand down.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Syusei : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler
{
	public Text StmText;

	public Text SpText;

	public Text TptText;

	public Dropdown dropDown;

	private TextMeshPro Name0;

	private TextMeshPro Name1;

	public AudioClip powa;

	private AudioSource audioSource;

	public TMP_InputField inputFields;

	public TMP_InputField inputFielde;

	private void Start()
	{
		audioSource = GetComponent<AudioSource>();
		// The year fields are found by name at start, which replaces any fields assigned in the
		// Inspector.
		inputFields = GameObject.Find("Hjsnen").GetComponent<TMP_InputField>();
		inputFielde = GameObject.Find("Hjenen").GetComponent<TMP_InputField>();
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (Startmen.gt != 1 && Startmen.gtk != 1 && Startmen.gts != 1)
		{
			Startmen.targetstm.transform.localPosition = new Vector3(297f, 230f, 0f);
			if (Startmen.nbr <= 0)
			{
				StmText.text = "まず変更する名前をクリック";
				return;
			}
			StmText.text = "(" + Startmen.nmdata[1, Startmen.bybk[Startmen.nbr]] + ")を変更";
			Startmen.btnin = 1;
		}
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		StmText.text = "";
		SpText.text = "";
		Startmen.btnin = 0;
	}

	public void ClickTest()
	{
		// Ignored while gt, gtk or gts is 1, when no row is selected, or while an edit is already
		// open.
		if (Startmen.gt == 1 || Startmen.gtk == 1 || Startmen.gts == 1 || Startmen.nbr <= 0 || Startmen.inpon == 1)
		{
			return;
		}
		audioSource.PlayOneShot(powa);
		Startmen.targetncs.gameObject.SetActive(value: false);
		Startmen.inpon = 1;
		Startmen.ddk = 0;
		TptText.text = "";
		Startmen.tkss = 2;
		SpText.text = "<変更>\r\n";
		SpText.text += "・名前の位置の変更は、地球を動かして決める。\r\n";
		SpText.text += "・キャンセルは、×ボタンをクリック。\r\n";
		StmText.text = "";
		// The camera is pulled in to z -200 if it is further out; nearer positions are kept.
		Vector3 position = Startmen.targetc.transform.position;
		if (position.z < -200f)
		{
			position.z = -200f;
		}
		Startmen.targetc.transform.position = position;
		Startmen.targetpn.gameObject.SetActive(value: true);
		Startmen.targetarr.gameObject.SetActive(value: false);
		Startmen.targetarr2.gameObject.SetActive(value: true);
		Startmen.targetarr2.transform.position = new Vector3(0f, 0f, -100f);
		Startmen.mvok = 1;
		Startmen.targetet.transform.position = new Vector3(0f, 0f, 0f);
		// Both fields receive the row's current name text.
		Startmen.nametxt = Startmen.nmdata[1, Startmen.bybk[Startmen.nbr]];
		Startmen.bkifname = Startmen.nmdata[1, Startmen.bybk[Startmen.nbr]];
		Startmen.jnr = Startmen.dbdata[1, Startmen.nbr];
		// The globe is turned to the row's stored angles, as Hyojinm does for each label.
		Vector3 globeAngles = Startmen.targetet.transform.localEulerAngles;
		globeAngles.x = float.Parse(Startmen.dbdata[2, Startmen.nbr]);
		globeAngles.y = float.Parse(Startmen.dbdata[3, Startmen.nbr]);
		globeAngles.z = float.Parse(Startmen.dbdata[4, Startmen.nbr]);
		Startmen.targetet.transform.localEulerAngles = globeAngles;
		Startmen.kakudo = float.Parse(Startmen.dbdata[5, Startmen.nbr]);
		Startmen.fsz = float.Parse(Startmen.dbdata[6, Startmen.nbr]);
		Startmen.shb = float.Parse(Startmen.dbdata[7, Startmen.nbr]);
		// The Dekigoto template for the row's colour is shown in the label's place, at z za and
		// the stored label angle, with y -90.
		GameObject template = GameObject.Find("Dekigoto" + Startmen.jnr);
		template.transform.position = new Vector3(0f, 0f, Startmen.za);
		Vector3 templateAngles = template.transform.localEulerAngles;
		templateAngles.x = Startmen.kakudo;
		templateAngles.y = -90f;
		templateAngles.z = 90f;
		template.transform.localEulerAngles = templateAngles;
		Name0 = GameObject.Find("MainText" + Startmen.jnr).GetComponent<TextMeshPro>();
		Name1 = GameObject.Find("SubText" + Startmen.jnr).GetComponent<TextMeshPro>();
		float labelAngle = Startmen.kakudo % 360f;
		// Same split as Hyojinm: [-180, 0] or [180, 360) after % 360 uses MainText (hjdt 0),
		// otherwise SubText (hjdt 1).
		if (labelAngle >= -180f && labelAngle <= 0f || labelAngle >= 180f)
		{
			Startmen.hjdt = 0;
			Name0.SetText(Startmen.bkifname);
			Name1.SetText("");
			Name0.fontSize = Startmen.fsz;
			Name0.characterSpacing = Startmen.shb;
		}
		else
		{
			Startmen.hjdt = 1;
			Name1.SetText(Startmen.bkifname);
			Name0.SetText("");
			Name1.fontSize = Startmen.fsz;
			Name1.characterSpacing = Startmen.shb;
		}
		Startmen.ddk = 3;
		// Removes the copy Hyojinm drew for this row, named Dkgt plus the row, so it does not
		// overlap the template.
		UnityEngine.Object.Destroy(GameObject.Find("Dkgt" + Startmen.nbr));
		// The dropdown index equals the colour number; setting a different value raises the
		// dropdown's onValueChanged.
		dropDown.value = int.Parse(Startmen.jnr);
		if (Startmen.sosa == 0)
		{
			Startmen.targetstp.transform.localPosition = new Vector3(-750f, -136f, 0f);
		}
		else
		{
			Startmen.targetstp.transform.localPosition = new Vector3(-135f, -136f, 0f);
		}
		// Hides each active object tagged Bton; FindGameObjectsWithTag does not return inactive
		// ones.
		GameObject[] buttons = GameObject.FindGameObjectsWithTag("Bton");
		for (int i = 0; i < buttons.Length; i++)
		{
			buttons[i].SetActive(value: false);
		}
		// The year fields are filled from columns 8 and 9 of the row.
		inputFields.text = Startmen.dbdata[8, Startmen.nbr];
		inputFielde.text = Startmen.dbdata[9, Startmen.nbr];
	}
}
