/*
 * Copies the text of one input field into thirty-two TextMeshPro labels and stores it in
 * Startmen.nametxt. The labels are the scene objects MainText0 to MainText15 and SubText0 to
 * SubText15. Start looks each one up by name once, and GetText writes to all of them on each call.
 * GetText therefore depends on Start having run and on every one of those objects existing when
 * the scene starts.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;

public class Inpfld : MonoBehaviour
{
    public InputField inputField;

    /// <summary>
    /// The first group holds MainText0 to MainText7, in index order.
    /// </summary>
    GameObject dkr;
    GameObject dkbn;
    GameObject dkb;
    GameObject dkmz;
    GameObject dky;
    GameObject dkg;
    GameObject dkw;
    GameObject dkk;

    /// <summary>
    /// The second group holds SubText0 to SubText7, in the same order as the first.
    /// </summary>
    GameObject dkr2;
    GameObject dkbn2;
    GameObject dkb2;
    GameObject dkmz2;
    GameObject dky2;
    GameObject dkg2;
    GameObject dkw2;
    GameObject dkk2;


    /// <summary>
    /// The third group holds MainText8 to MainText15.
    /// </summary>
    GameObject dkr3;
    GameObject dkbn3;
    GameObject dkb3;
    GameObject dkmz3;
    GameObject dky3;
    GameObject dkg3;
    GameObject dkw3;
    GameObject dkk3;
    /// <summary>
    /// The fourth group is split across dkr4 to dkk4 and holds SubText8 to SubText15.
    /// </summary>
    GameObject dkr4;
    GameObject dkbn4;
    GameObject dkb4;
    GameObject dkmz4;
    GameObject dky4;
    GameObject dkg4;
    GameObject dkw4;
    GameObject dkk4;


    /// <summary>
    /// The lookups run once here. Objects renamed or created after Start are not picked up, and a
    /// name not found leaves its field null.
    /// </summary>
    void Start()
    {
        // This reads the InputField component back from the inspector-assigned field, so that
        // field must be set before Start.
        inputField = inputField.GetComponent<InputField>();

        dkr = GameObject.Find("MainText0");
        dkbn = GameObject.Find("MainText1");
        dkb = GameObject.Find("MainText2");
        dkmz = GameObject.Find("MainText3");
        dky = GameObject.Find("MainText4");
        dkg = GameObject.Find("MainText5");
        dkw = GameObject.Find("MainText6");
        dkk = GameObject.Find("MainText7");


        dkr2 = GameObject.Find("SubText0");
        dkbn2 = GameObject.Find("SubText1");
        dkb2 = GameObject.Find("SubText2");
        dkmz2 = GameObject.Find("SubText3");
        dky2 = GameObject.Find("SubText4");
        dkg2 = GameObject.Find("SubText5");
        dkw2 = GameObject.Find("SubText6");
        dkk2 = GameObject.Find("SubText7");

        
        dkr3 = GameObject.Find("MainText8");
        dkbn3 = GameObject.Find("MainText9");
        dkb3 = GameObject.Find("MainText10");
        dkmz3 = GameObject.Find("MainText11");
        dky3 = GameObject.Find("MainText12");
        dkg3 = GameObject.Find("MainText13");
        dkw3 = GameObject.Find("MainText14");
        dkk3 = GameObject.Find("MainText15");


        dkr4 = GameObject.Find("SubText8");
        dkbn4 = GameObject.Find("SubText9");
        dkb4 = GameObject.Find("SubText10");
        dkmz4 = GameObject.Find("SubText11");
        dky4 = GameObject.Find("SubText12");
        dkg4 = GameObject.Find("SubText13");
        dkw4 = GameObject.Find("SubText14");
        dkk4 = GameObject.Find("SubText15");
    }




    /// <summary>
    /// Every label gets the same string, fetching its TextMeshPro component again on each call. The
    /// assignments go in group order: main 0 to 7, sub 0 to 7, main 8 to 15, then sub 8 to 15.
    /// </summary>
    public void GetText()
    {
        dkr.GetComponent<TextMeshPro>().text = inputField.text;
        dkbn.GetComponent<TextMeshPro>().text = inputField.text;
        dkb.GetComponent<TextMeshPro>().text = inputField.text;
        dkmz.GetComponent<TextMeshPro>().text = inputField.text;
        dky.GetComponent<TextMeshPro>().text = inputField.text;
        dkg.GetComponent<TextMeshPro>().text = inputField.text;
        dkw.GetComponent<TextMeshPro>().text = inputField.text;
        dkk.GetComponent<TextMeshPro>().text = inputField.text;


        dkr2.GetComponent<TextMeshPro>().text = inputField.text;
        dkbn2.GetComponent<TextMeshPro>().text = inputField.text;
        dkb2.GetComponent<TextMeshPro>().text = inputField.text;
        dkmz2.GetComponent<TextMeshPro>().text = inputField.text;
        dky2.GetComponent<TextMeshPro>().text = inputField.text;
        dkg2.GetComponent<TextMeshPro>().text = inputField.text;
        dkw2.GetComponent<TextMeshPro>().text = inputField.text;
        dkk2.GetComponent<TextMeshPro>().text = inputField.text;


        dkr3.GetComponent<TextMeshPro>().text = inputField.text;
        dkbn3.GetComponent<TextMeshPro>().text = inputField.text;
        dkb3.GetComponent<TextMeshPro>().text = inputField.text;
        dkmz3.GetComponent<TextMeshPro>().text = inputField.text;
        dky3.GetComponent<TextMeshPro>().text = inputField.text;
        dkg3.GetComponent<TextMeshPro>().text = inputField.text;
        dkw3.GetComponent<TextMeshPro>().text = inputField.text;
        dkk3.GetComponent<TextMeshPro>().text = inputField.text;


        dkr4.GetComponent<TextMeshPro>().text = inputField.text;
        dkbn4.GetComponent<TextMeshPro>().text = inputField.text;
        dkb4.GetComponent<TextMeshPro>().text = inputField.text;
        dkmz4.GetComponent<TextMeshPro>().text = inputField.text;
        dky4.GetComponent<TextMeshPro>().text = inputField.text;
        dkg4.GetComponent<TextMeshPro>().text = inputField.text;
        dkw4.GetComponent<TextMeshPro>().text = inputField.text;
        dkk4.GetComponent<TextMeshPro>().text = inputField.text;

        // The text is also stored in Startmen.nametxt.
        Startmen.nametxt = inputField.text;
    }
}
