/*
 * Validates the year typed into the InputFieldnen field every frame and, when it is a usable new
 * number, writes it to Startmen.scnen. Otherwise it shows an error hint in StmText. A hover hint
 * shows on the first two pointer entries only.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Inpok : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    /// <summary>
    /// The counter is static, so all instances share it, and each Start resets it to 0.
    /// </summary>
    static int ct; 
    TMP_InputField _inputField;

    public Text StmText;

    public void OnPointerEnter(PointerEventData eventData)
    {
        ct++;
        // From the third entry on, the hint is no longer shown. Only then does exit clear StmText.
        if (ct > 2) return;
        StmText.text = "クリックして年数を変更。" ;
        StmText.text += "\r\n";
        StmText.text += "半角数字で入力。";
        StmText.text += "\r\n";
        StmText.text += "紀元前は数字の前に-をつける。";
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if(ct > 2) StmText.text = "";
    }


    void Start()
    {
        ct = 0;
        _inputField = GameObject.Find("InputFieldnen").GetComponent<TMP_InputField>();
    }

    void Update()
    {
        int tmp = 0;

        // Replacing "BC" with "-" lets "BC300" parse as -300.
        string text = _inputField.text.Replace("BC", "-");

        bool val = int.TryParse(text, out tmp);
        if (!val)
        {
            StmText.text = "半角数字で入力。" ;
            StmText.text += "\r\n";
            StmText.text += "紀元前は数字の前に-をつける。"; return;
        }

        // The length is checked after parsing, so "-1234567" parses but is rejected at 8
        // characters.
        if (text.Length > 7)
        {
            StmText.text = "年は 7文字まで。"; return;
        }

        // The year is written only when it differs from Startmen.bkupnen, so re-entering that
        // value leaves scnen unchanged.
        if (Startmen.bkupnen != int.Parse(text))
        {
            Startmen.scnen = int.Parse(text);
            StmText.text = "";
        }
    }
}
