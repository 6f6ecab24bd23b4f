/*
 * Button handler that passes a click straight to Startmen.Hyojinm.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;

public class Hyojiname : MonoBehaviour
{
    public void ClickTest()
    {
        Startmen.Hyojinm();
    }
}
