/*
 * Jumps the shown year forward to a later year listed in Startmen.mpnen when clicked, unless
 * Startmen.inpon is 1. Each Startmen.konen entry equal to that year adds its Startmen.mflnm line
 * to SpText. Only if at least one entry matches are the labels, Startmen.mdrnen and the positions
 * of targetjob and targetcjob updated, a sound played and Startmen.Hyojinm called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Susumu500 : MonoBehaviour
{
    public Text StmText;
    public Text NenText;
    public Text SpText;
    public Text TopText;
    public AudioClip piron;
    AudioSource audioSource;

    void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }
    public void ClickTest()
    {
        if (Startmen.inpon == 1)
        {
            return;
        }

        Startmen.btnc = 0;
        Warp.tnfb = 1;
        Warp.tnbg = 11;
        Warp.tnlp = 6;
        int i;
        long nenn;
        int ruisei = 0;

        SpText.text = "";

        nenn = Startmen.scnen;

                    // Indices 0 through etsu inclusive are checked. The first entry in that order
                    // that is nonzero, before the current year and after the shown year is taken,
                    // even if a later index holds a nearer year.
                    for (i = 0; i <= Startmen.etsu; i++)
            {
                if ((Startmen.mpnen[i]<System.DateTime.Now.Year) &&   (Startmen.mpnen[i]!=0)  && (Startmen.mpnen[i] > nenn))
                {
                Startmen.scnen = Startmen.mpnen[i];
                   for (int n=0;n<= Startmen.etsu;n++)
                 {
                    // Years are compared as decimal text, so a negative year matches only a konen
                    // string such as "-500".
                    if (Startmen.scnen.ToString() == Startmen.konen[n])
                    {
                         SpText.text += Startmen.mflnm[n]+"\r\n";
                        ruisei = 1;
                    }
                 }
                    break;
                }
            }

        if (Startmen.scnen > System.DateTime.Now.Year)
        {
            Startmen.scnen = System.DateTime.Now.Year;
        }

        Vector3 temp = Startmen.targetjob.transform.localPosition;
        // With no listed entry, scnen goes back to the shown year and nothing more is done.
        if (ruisei == 0)
        {
            Startmen.scnen = nenn;
            return;
        }
        nenn = Startmen.scnen;
        Startmen.mdrnen= nenn;
        audioSource.PlayOneShot(piron);

        if (nenn>0)
        {
            NenText.text = nenn.ToString();
        } 

       else
       {
           NenText.text = nenn.ToString().Replace("-", "BC");
         }

        // This uses the same placement as the one-year step: year 1500 gives x = -1050.
        temp.x = -1 * nenn / 2f -300;
        Startmen.targetjob.transform.localPosition = temp;
        Startmen.targetcjob.transform.localPosition = temp;
        TopText.text = NenText.text+"年";
        StmText.text = "";
        Startmen.Hyojinm();

    }
}
