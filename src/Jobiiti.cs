/*
 * Turns horizontal movement of Startmen.targetjob into a year. The year goes to Startmen.scnen and
 * mdrnen and is shown in NenText and TopText. jin records whether the pointer is over this
 * element, and mbj whether a left press that began here is still held. Together they set
 * Startmen.mvok, and all handlers pause while Startmen.inpon is 1.
 */
using System;
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;
using System.IO.MemoryMappedFiles;

public class Jobiiti: MonoBehaviour, IPointerEnterHandler , IPointerExitHandler 
{
    public Text StmText;
    public Text NenText;
    public Text SpText;
    public Text TopText;

    public static int mbj;
    public static int jin;
    public Text buttonText;

    static float ckiti;

    public void OnPointerEnter(PointerEventData eventData)
    {
        if(Startmen.inpon == 1) return;

        jin = 1;

        Startmen.mvok = 0;
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        if (Startmen.inpon == 1) return;

        jin = 0;

        // Startmen.mvok is restored on exit only when no drag is running. Otherwise release does
        // it.
        if(mbj == 0) Startmen.mvok = 1;
    }

    void Update()
    {
        if (Startmen.inpon == 1) return;

        Vector3 inichi;
        float kgnz;
        long ngs;

        // A right click swaps to Startmen.targetcjob, placed at the same local position.
        if (jin == 1 && Input.GetMouseButtonDown(1))
        {
            Vector3 bfitichi = Startmen.targetjob.transform.localPosition;
            Startmen.targetcjob.gameObject.SetActive(true);
            Startmen.targetcjob.transform.localPosition = bfitichi;
            Startmen.targetjob.gameObject.SetActive(false);

            buttonText.text = "日本";
        }

        if (jin == 1 && Input.GetMouseButtonDown(0))
        {
            // Integer math checks for an aspect ratio below 1.3. For 1280x1024, 12800/1024 is 12,
            // so the window becomes 1365x1024.
            if(10 * Screen.width / Screen.height < 13) Screen.SetResolution(Screen.height * 4 / 3, Screen.height, false);
            mbj = 1;
            ckiti = Input.mousePosition.x;
            Warp.tnfb = 0;
            Warp.tnbg = 101;
            Mawaru.dwn = 0;
            StmText.text = "";
            SpText.text = "";
        }

        inichi = Startmen.targetjob.transform.localPosition;
        inichi.y = -288;

        if (mbj == 1 && Input.GetMouseButtonUp(0))
        {
            // A release at exactly the press x counts as a click. It moves the object by hbi times
            // the gap from screen centre. For width 800 and x 300, hbi is 1 and the shift is +100.
            if(Input.mousePosition.x == ckiti)
            {
                float hbi = 800.0f / Screen.width;

                if (Screen.width > 1100) hbi = 0.72f;

                float hsiti = hbi * (Screen.width / 2 - ckiti);

                inichi.x += hsiti;

                Startmen.targetjob.transform.localPosition = inichi;
            }

            Startmen.Hyojinm();

            mbj = 0;

            Warp.tnbg = 0;

            if(jin == 0) Startmen.mvok = 1;

            Mawaru.dwn = 0;
        }
        // This also returns on the release frame, because mbj was just cleared.
        if (mbj == 0) return;

        Warp.tnfb = 0;

        // Warp.tnfb is 1 while the pointer is left of where the press began.
        if (Input.mousePosition.x < ckiti) Warp.tnfb = 1;

        if (inichi.x > 1500) inichi.x = 1500;

        kgnz = -1 * DateTime.Now.Year / 2.0f -300;

        // The lower bound maps to the current year. In 2024 it is -1312, and -2 × -1312 - 600
        // gives 2024. The upper bound of 1500 gives -3600.
        if (inichi.x < kgnz) inichi.x = kgnz;

        Startmen.targetjob.transform.localPosition = inichi;

        Startmen.scnen = (long)(inichi.x * (-2)) - 600;
        // Position x -300 maps to year 0, which is changed to 1.
        if (Startmen.scnen == 0) Startmen.scnen = 1;


        ngs = Startmen.scnen;
        Startmen.mdrnen = ngs;

        if (ngs > 0)
        {
            NenText.text = ngs.ToString();
        }
        else
        {
            // Negative years show with a BC prefix, so -500 becomes "BC500".
            NenText.text = ngs.ToString().Replace("-", "BC");
        }

        TopText.text = NenText.text + "年";
    }
}
