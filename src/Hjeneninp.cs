/*
 * Shows a two-line input hint for the end year in SpText while the pointer is over this element,
 * and clears it when the pointer leaves.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.EventSystems;

public class Hjeneninp : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text SpText;

    // Start is called before the first frame update
    private  void Start()
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        SpText.text = "表示する終年を半角で入力。紀元前はーを付ける。\r\n";
        SpText.text += "現在も存在するときは、現在年より大きい数字にする。\r\n";
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }
}
