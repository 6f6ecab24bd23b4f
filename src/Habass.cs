/*
 * Narrows the character spacing of the current genre's label and shows the spacing value in a help
 * text. The label is MainText or SubText plus Startmen.jnr, chosen by Startmen.hjdt. The spacing
 * is kept in Startmen.shb, so the new value persists for other code that reads it.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.EventSystems;

public class Habass : MonoBehaviour, IPointerEnterHandler
{
    public Text SpText;

    TextMeshPro Name0;
    TextMeshPro Name1;

    public void OnPointerEnter(PointerEventData eventData)
    {
        // The shown figure is Startmen.shb plus 25, so a spacing of -25 reads as 0.
        float tmp = Startmen.shb + 25f;
        SpText.text = "文字列の幅を狭める。文字間スペース " + tmp.ToString() + "\r\n" ;
    }

    public void Clickbig()
    {
        GameObject g0,g1;

        g0 = GameObject.Find("MainText" + Startmen.jnr);
        g1 = GameObject.Find("SubText" + Startmen.jnr);

        Name0 = g0.GetComponent<TextMeshPro>();
        Name1 = g1.GetComponent<TextMeshPro>();

        // Each click lowers the spacing by 5, down to a floor of -70, which displays as -45.
        Startmen.shb -= 5;

        if (Startmen.shb < -70) Startmen.shb = -70;

        // The spacing is applied only when hjdt is 0 or 1; any other value still changes
        // Startmen.shb but leaves both labels untouched.
        if(Startmen.hjdt == 0)
        {
            Name0.characterSpacing = Startmen.shb;
        }
        if (Startmen.hjdt == 1)
        {
            Name1.characterSpacing = Startmen.shb;
        }

        float tmp = Startmen.shb + 25f;
        SpText.text = "文字列の幅を狭める。文字間スペース " + tmp.ToString() + "\r\n";
    }
}
