/*
 * Switches the displayed genre when a dropdown changes. It hides every object tagged "Dek" and
 * shows the one matching the selected index. It then moves the saved name text and style onto that
 * genre's labels.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.EventSystems;

public class Janru : MonoBehaviour, IPointerEnterHandler
{
    public Text SpText;

    TextMeshPro Name0;
    TextMeshPro Name1;

    void Start()
    {
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        SpText.text = "文字の色を変更する。\r\n";
    }

    /// <summary>
    /// For dropdown index 3, this brings Dekigoto3 forward and fills MainText3 or SubText3.
    /// </summary>
    public void Changejr(Dropdown dropdown)
    {
        GameObject[] myObj = GameObject.FindGameObjectsWithTag("Dek");
        foreach (GameObject obj in myObj)
        {
            // 削除
            obj.transform.position = new Vector3(-1000f, 0.0f, 0.0f);
        }

        Vector3 localAngles;

        int index = dropdown.value;

        Startmen.jnr = index.ToString();
        // Startmen.bkjnr gets the same string as Startmen.jnr.
        Startmen.bkjnr = Startmen.jnr;

        GameObject rdk = GameObject.Find("Dekigoto" + Startmen.jnr);

        // The object is placed at x 0 and the depth Startmen.za. Its rotation is set to x
        // Startmen.kakudo, y -90 and z 90.
        rdk.transform.position = new Vector3(0f, 0.0f, Startmen.za);

        localAngles = rdk.transform.localEulerAngles;
        localAngles.x = Startmen.kakudo;
        localAngles.y = -90f;
        localAngles.z = 90f;
        rdk.transform.localEulerAngles = localAngles;

        GameObject g0 = GameObject.Find("MainText" + Startmen.jnr);
        GameObject g1 = GameObject.Find("SubText" + Startmen.jnr);

        Name0 = g0.GetComponent<TextMeshPro>();
        Name1 = g1.GetComponent<TextMeshPro>();

        // Here any nonzero hjdt selects the sub label, while Habass acts only on 1. The label not
        // chosen is emptied, so only one shows the name, using the spacing Startmen.shb and size
        // Startmen.fsz.
        if (Startmen.hjdt == 0)
        {
            Name0.SetText(Startmen.bkifname, true);
            Name0.characterSpacing = Startmen.shb;
            Name0.fontSize = Startmen.fsz;
            Name1.SetText("", true);
            Vector2 size = new Vector2(Name0.preferredWidth, Name0.preferredHeight);
        }
        else
        {
            Name1.SetText(Startmen.bkifname, true);
            Name1.characterSpacing = Startmen.shb;
            Name1.fontSize = Startmen.fsz;
            Name0.SetText("", true);
            Vector2 size = new Vector2(Name1.preferredWidth, Name1.preferredHeight);
        }
    }
}
