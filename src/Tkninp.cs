/*
 * Filters the name dropdown by a typed fragment. On end of edit, each name is marked O if some
 * dbdata row already uses its id and X otherwise, followed by its hjmnen year. Entries not
 * containing the typed text are dropped, the rest are sorted, and NcDropdown is refilled under a
 * heading option. Clicking the field clears it.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class Tkninp : MonoBehaviour, IPointerExitHandler, IPointerEnterHandler, IPointerClickHandler
{
	public Text SpText;

	public Dropdown NcDropdown;

	private TMP_InputField inputFieldtk;

	private void Start()
	{
		inputFieldtk = GameObject.Find("TNminp").GetComponent<TMP_InputField>();
	}

	public void OnPointerClick(PointerEventData eventData)
	{
		inputFieldtk.text = "";
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		SpText.text = "追加する国名・都市名の絞り込み。\r\n";
		SpText.text += "名前の一部を１文字入力。\r\n";
	}

	public void OnPointerExit(PointerEventData eventData)
	{
		SpText.text = "";
	}

	public void OnEndEdit()
	{
		// Slot 0 and slots above nmdtsu keep "?" and are skipped later, so nmdtsu must not exceed
		// 1000.
		string[] namearr = new string[1001];
		for (int i = 0; i <= 1000; i++)
		{
			namearr[i] = "?";
		}
		for (int j = 1; j <= Startmen.nmdtsu; j++)
		{
			namearr[j] = "X " + Startmen.nmdata[1, j] + " (" + Startmen.hjmnen[j] + ")";
			for (int k = 1; k <= Startmen.bng; k++)
			{
				if (Startmen.dbdata[0, k] == Startmen.nmdata[0, j])
				{
					namearr[j] = "O " + Startmen.nmdata[1, j] + " (" + Startmen.hjmnen[j] + ")";
					break;
				}
			}
		}
		if (inputFieldtk.text != "")
		{
			// The match is against the whole entry, so the prefix and year text count; e.g. typing
			// 1 keeps every name whose year contains a 1.
			for (int l = 1; l <= 1000; l++)
			{
				if (!namearr[l].Contains(inputFieldtk.text))
				{
					namearr[l] = "?";
				}
			}
		}
		// Sorting groups the O entries ahead of the X entries.
		Array.Sort(namearr);
		NcDropdown.ClearOptions();
		NcDropdown.options.Add(new Dropdown.OptionData
		{
			text = "名前選択"
		});
		int shown = 0;
		for (int m = 0; m <= 1000; m++)
		{
			if (namearr[m] != "?")
			{
				NcDropdown.options.Add(new Dropdown.OptionData
				{
					text = namearr[m]
				});
				shown++;
				if (shown > Startmen.nmdtsu)
				{
					break;
				}
			}
		}
		NcDropdown.RefreshShownValue();
		// Index 0 is the heading, so the selection resets to it.
		NcDropdown.value = 0;
	}
}
