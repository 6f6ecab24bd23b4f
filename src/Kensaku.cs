/*
 * Handles picks from a search dropdown. The chosen entry's text is split into a name and a year,
 * and the name is looked up in Startmen's name table. The matching row sets the shown year, the
 * timeline position, the description lines and a rotation read from Startmen's position table.
 * Pointer enter and exit set Startmen.kenin while the pointer is over the control. After each
 * handled pick, the dropdown resets, objects tagged "Bton" are hidden and StmText is cleared.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;


public class Kensaku : MonoBehaviour, IPointerEnterHandler,IPointerExitHandler{
    public Text NenText;
    public Text SpText;
    public Text StmText;
    public Text TopText;
    public Dropdown KsDropdown;
    public RectTransform snn;
    public AudioClip biri2;
    AudioSource audioSource;
    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }
    public void OnPointerEnter(PointerEventData eventData)
    {
        Startmen.kenin = 1;
        // Entry 0 is ignored by OnValueChanged, so resetting here lets any real entry fire a
        // change when picked.
        KsDropdown.value = 0;
    }
    public void OnPointerExit(PointerEventData eventData)
    {
        Startmen.kenin = 0;
    }
    public void OnValueChanged(int value)
    {
        if (Startmen.inpon == 1)
        {
            return;
        }               
        if (KsDropdown.value <= 0)
        {
            return;
        }
        if (Startmen.inpon == 1)
        {
            return;
        }
        if(Startmen.gt == 1 || Startmen.gtk == 1 || Startmen.gts == 1)
        {
            return;
        }

        string text = KsDropdown.options[value].text;

        int nameRow = 0;
        string nen = "";
        string namae = "";
        // The name is everything before the first space, so an entry like "Name (1200)" gives
        // "Name".
        int sp = text.IndexOf(' ');
        if(sp != -1)
        {
            namae = text.Substring(0, sp);
        }
        // Removing the name, brackets and spaces leaves only the year: "Name (1200)" becomes
        // "1200".
        nen = text.Replace(namae, "").Replace("(", "").Replace(")", "").Replace(" ", "");

        // Rows start at 1, so nameRow staying 0 means the name was not found.
        for (int i = 1; i <= Startmen.nmdtsu; i++)
        {
             if(namae == Startmen.nmdata[1, i])
            {
                nameRow = i;
                break;
            }
        }
        Startmen.nbr = 0;
        int positionRow = 0;
        for (int n = 1; n <= Startmen.bng; n++)
        {
            if(Startmen.dbdata[0,n] == Startmen.nmdata[0, nameRow])
            {
                positionRow = n;
                break;
            }
        }
        if(nameRow == 0)
        {
            SpText.text = " 名前データベースに" + text + "のデータなし\r\n";
            SpText.text += "「名前データベース」を起動し、データを入力。\r\n";
            audioSource.PlayOneShot(biri2);

        }
        else
        {
            string start = Startmen.nmdata[2, nameRow];
            string end = Startmen.nmdata[3, nameRow];
            var pos = Startmen.targetjob.transform.localPosition;
            pos.y = -287;

            // Year 0 becomes -1, so it is shown as BC1.
            long ns = long.Parse(nen);
            if (ns == 0)
            {
                ns = -1;
            }
            Startmen.scnen = ns;
            Startmen.mdrnen = ns;

            if (ns > 0)
            {
                NenText.text = ns.ToString();
                
            }
            else
            {
                // Negative years show with a BC prefix: -500 becomes "BC500".
                NenText.text = ns.ToString().Replace("-", "BC");

            }
            // Each year moves the timeline half a unit left from -300: 1200 gives x = -900, and
            // -500 gives x = -50.
            pos.x = -1 * ns / 2.0f - 300f;
            TopText.text = NenText.text + "年";
            Startmen.targetjob.transform.localPosition = pos;
            Startmen.targetcjob.transform.localPosition = pos;
            Startmen.Hyojinm();
            GUIUtility.systemCopyBuffer = Startmen.nmdata[0, nameRow];
            // An end of "now" becomes a space, so the range prints as "start～ ".
            if (end == "now")
            {
                end = " ";
            }
            if (start != end)
            {
                SpText.text = Startmen.nmdata[1, nameRow] + " (" + start + "～" + end + ")\r\n";
            }
            else
            {
                SpText.text = Startmen.nmdata[1, nameRow] +" (" + start + ")\r\n";
            }

            // Columns 5 to 13 hold optional bullet lines; "-" or empty cells are skipped.
            for (int j = 5; j <= 13; j++)
            {
                if (Startmen.nmdata[j, nameRow] != "-" && Startmen.nmdata[j, nameRow] != "")
                {
                    SpText.text +="・" + Startmen.nmdata[j, nameRow] + "\r\n";
                }
            }


            var cr = Startmen.targetet.transform.localEulerAngles;
            // Columns 2 to 4 of the matched position row are parsed as Euler angles for targetet.
            cr.x = float.Parse(Startmen.dbdata[2, positionRow]);
            cr.y = float.Parse(Startmen.dbdata[3, positionRow]);
            cr.z = float.Parse(Startmen.dbdata[4, positionRow]);
            Startmen.targetet.transform.localEulerAngles = cr;
            Startmen.targetc.transform.position =  new Vector3(0,0,-160);
        }
        KsDropdown.value = 0;

        GameObject[] gobjects = GameObject.FindGameObjectsWithTag("Bton");
        foreach (GameObject gobject in gobjects)
        {
            gobject.SetActive(false);
        }
        StmText.text = "";
        Startmen.kenin = 0;
    }
}
