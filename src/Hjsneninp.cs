/*
 * Shows a one-line input hint for the start year in SpText while the pointer is over this element,
 * and clears it on exit.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.EventSystems;

public class Hjsneninp : MonoBehaviour, IPointerEnterHandler, IPointerExitHandler
{
    public Text SpText;

    // Start is called before the first frame update
    private void Start()
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        SpText.text = "表示する始年を半角で入力。紀元前はーを付ける。\r\n";
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        SpText.text = "";
    }
}
