/*
 * Moves the shown year forward by one on each click, unless Startmen.inpon is 1. The new year goes
 * to NenText, TopText and Startmen.mdrnen and sets the x position of Startmen.targetjob and
 * targetcjob before Startmen.Hyojinm is called.
 */
using UnityEngine;
using UnityEngine.UI;

public class Susumu1 : MonoBehaviour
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
        Warp. tnlp = 6;
        long xpl;
        audioSource.PlayOneShot(piron);
        Vector3 temp = Startmen.targetjob.transform.localPosition;

        Startmen.scnen++;
        // The year is capped at the current calendar year, so clicks at that limit leave it
        // unchanged.
        if (Startmen.scnen > System.DateTime.Now.Year)
        {
            Startmen.scnen = System.DateTime.Now.Year;
        }
        
        SpText.text = "\r\n"; 
        // Zero is skipped: from -1 the increment gives 0, which becomes 1.
        if (Startmen.scnen==0)
        {
            Startmen.scnen = 1;
        }

        xpl = Startmen.scnen;
        Startmen.mdrnen = xpl;
        if (xpl >0)
        {
            NenText.text = xpl.ToString();
        }
        else
        {
            NenText.text = xpl.ToString().Replace("-", "BC");

        }
        // The x position is half the year, negated, less 300, so year 2000 gives -1300.
        temp.x = -1 * xpl / 2f - 300;
        Startmen.targetjob.transform.localPosition = temp;
        Startmen.targetcjob.transform.localPosition = temp;
        TopText.text = NenText.text + "年";

        Startmen.nbr = 0;
        StmText.text = "";

        SpText.text = "";
        Startmen.Hyojinm();
        
    }

    
}
