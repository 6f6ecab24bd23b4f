/*
 * Deletes the record currently selected in the shared Startmen state when this UI element is
 * clicked, and shows a prompt naming that record while the pointer hovers over it. A click marks
 * the record's row with "9999", destroys its scene object, and rewrites the save file without
 * marked rows. It then rebuilds the Read.srname and Startmen.bybk lookups from the remaining rows.
 * Finally it repopulates both dropdowns and clears the selection.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using System;
using System.IO.Ports;
using System.IO;
using Ookii.Dialogs;

public class Canc2 : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text StmText;
    public Text SpText;

    public AudioClip shu;
    public Dropdown KsDropdown;
    public Dropdown NcDropdown;

    /// <summary>
    /// Scratch buffer for the search dropdown; slots that stay "?" are filtered out after sorting.
    /// </summary>
    private static string[] narabe = new string[1000];

    private AudioSource audioSource;

    // Use this for initialization
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        // Hover does nothing while any of the gt, gtk or gts flags is 1.
        if (Startmen.gt == 1 || Startmen.gtk == 1 || Startmen.gts == 1)
        {
            return;
        }
        Startmen.targetstm.transform.localPosition = new Vector3(297, 230, 0f);
        if (Startmen.nbr <= 0)
        {
            StmText.text = "まず削除する名前をクリック";
        }
        else
        {
            // The selected row number maps through bybk to a column of nmdata, whose row 1 holds
            // the displayed name.
            StmText.text = "(" + Startmen.nmdata[1, Startmen.bybk[Startmen.nbr]] + ")を削除";
            // Setting btnin makes Gamencl.Update ignore this click, so it does not count as a
            // scene selection; OnPointerExit resets it.
            Startmen.btnin = 1;
        }
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        StmText.text = "";
        Startmen.btnin = 0;
    }

    public void ClickTest()
    {
        if (Startmen.nbr == 0)
        {
            return;
        }

        audioSource.PlayOneShot(shu);
        // "9999" is the deletion marker; the row stays in the array but is skipped when the file
        // is written.
        Startmen.dbdata[0, Startmen.nbr] = "9999";
        Destroy(GameObject.Find("Dkgt" + Startmen.nbr));
        Startmen.dbdata[1, Startmen.nbr] = "?";
        // Row 0 is written first by the loop below, so it receives the column headers before
        // saving.
        Startmen.dbdata[0, 0] = "番号";
        Startmen.dbdata[1, 0] = "色";
        Startmen.dbdata[2, 0] = "X座標";
        Startmen.dbdata[3, 0] = "Y座標";
        Startmen.dbdata[4, 0] = "Z座標";
        Startmen.dbdata[5, 0] = "角度";
        Startmen.dbdata[6, 0] = "サイズ";
        Startmen.dbdata[7, 0] = "幅";
        Startmen.dbdata[8, 0] = "始年";
        Startmen.dbdata[9, 0] = "終年";

        string kekka = "削除しました。";
        try
        {
            // 書込
            StreamWriter writer = new StreamWriter(Startmen.svName);
            // Rows 0 through bng inclusive are written; each becomes ten comma-separated fields,
            // with columns 0-8 each followed by a comma and column 9 ending the line.
            for (int l = 0; l <= Startmen.bng; l++)
            {
                if (Startmen.dbdata[0, l] != "9999")
                {
                    for (int c = 0; c <= 8; c++)
                    {
                        writer.Write(Startmen.dbdata[c, l] + ",");
                    }
                    writer.WriteLine(Startmen.dbdata[9, l]);
                }
            }
            writer.Close();
        }
        catch
        {
            // On any exception, the result message shown at the end is replaced by the error text.
            kekka = "位置データ書き込エラー!!";
        }

        // Runs to index 1000 inclusive, so both arrays need at least 1001 slots.
        for (int m = 0; m <= 1000; m++)
        {
            Read.srname[m] = "?";
            Startmen.bybk[m] = 0;
        }
        for (int l = 1; l <= Startmen.bng; l++)
        {
            // Links each record row to the first name row with the same id; e.g. category "1",
            // name "A" and start year "1600" give "km1A (1600)".
            for (int m = 1; m <= Startmen.nmdtsu; m++)
            {
                if (Startmen.dbdata[0, l] == Startmen.nmdata[0, m])
                {
                    Startmen.bybk[l] = m;
                    Read.srname[l] = "km" + Startmen.nmdata[4, m] + Startmen.nmdata[1, m] + " (" + Startmen.dbdata[8, l] + ")";
                    break;
                }
            }
        }

        for (int i = 0; i < 1000; i++)
        {
            narabe[i] = "?";
        }
        // sct picks the category filter: 0 keeps all, 1 only km0, 2 only km1, 3 km2 to km4.
        for (int i = 1; i <= Startmen.bng; i++)
        {
            if (Startmen.sct == 0)
            {
                narabe[i] = Read.srname[i];
            }
            if (Startmen.sct == 1 && Read.srname[i].Contains("km0"))
            {
                narabe[i] = Read.srname[i];
            }
            if (Startmen.sct == 2 && Read.srname[i].Contains("km1"))
            {
                narabe[i] = Read.srname[i];
            }
            if (Startmen.sct == 3 && (Read.srname[i].Contains("km2") || Read.srname[i].Contains("km3") || Read.srname[i].Contains("km4")))
            {
                narabe[i] = Read.srname[i];
            }
        }
        // Because the "km" plus category prefix leads each string, sorting groups entries by
        // category before name.
        Array.Sort(narabe);
        KsDropdown.ClearOptions();
        KsDropdown.options.Add(new Dropdown.OptionData() { text = "名前検索" });
        for (int i = 0; i < 1000; i++)
        {
            if (narabe[i] != "?")
            {
                string shown = narabe[i].Replace("km0", "")
                            .Replace("km1", "")
                            .Replace("km2", "")
                            .Replace("km3", "")
                            .Replace("km4", "");  //番号付きの表記を番号無しの順番通りに変更
                KsDropdown.options.Add(new Dropdown.OptionData() { text = shown });
            }
        }
        KsDropdown.RefreshShownValue();
        // Index 0 is the placeholder option, so selecting it leaves no name chosen.
        KsDropdown.value = 0;

        string[] narabew = new string[1001];
        for (int i = 0; i <= 1000; i++)
        {
            narabew[i] = "?";
        }
        // Each name row is listed in name-row order, marked "O" if any remaining record refers to
        // its id and "X" otherwise.
        for (int i = 1; i <= Startmen.nmdtsu; i++)
        {
            narabew[i] = "X" + " " + Startmen.nmdata[1, i] + " (" + Startmen.hjmnen[i] + ")";
            for (int l = 1; l <= Startmen.bng; l++)
            {
                if (Startmen.dbdata[0, l] == Startmen.nmdata[0, i])
                {
                    narabew[i] = "O" + " " + Startmen.nmdata[1, i] + " (" + Startmen.hjmnen[i] + ")";
                    break;
                }
            }
        }


        NcDropdown.ClearOptions();
        NcDropdown.options.Add(new Dropdown.OptionData() { text = "名前選択" });
        for (int i = 0; i < 1000; i++)
        {
            if (narabew[i] != "?")
            {
                NcDropdown.options.Add(new Dropdown.OptionData() { text = narabew[i] });
            }
        }
        NcDropdown.RefreshShownValue();
        NcDropdown.value = 0;

        // Clears the selection so a second click does nothing until another object is picked.
        Startmen.nbr = 0;
        StmText.text = kekka;
        SpText.text = kekka + "\r\n";
    }
}
