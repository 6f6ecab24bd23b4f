/*
 * Handles mouse input in the scene each frame, mainly left-click selection of record objects, and
 * shares its state with other scripts through static Startmen fields. A frame is skipped entirely
 * while Jobiiti.mbj or Startmen.rdck is 1. Mouse-up may re-enable movement through Startmen.mvok.
 * Right-click clears the selection and hides every active object tagged "Bton". Left-click
 * raycasts from the main camera; a hit on a close enough object whose name starts with "Dkgt"
 * stores its row number in Startmen.nbr, fills SpText with that row's name, years and details, and
 * copies the name to the clipboard.
 */
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;
using System;
using System.IO.Ports;
using Ookii.Dialogs;
using TMPro;

public class Gamencl : MonoBehaviour
{
    public Text SpText;
    public Text StmText;
    public Text TptText;

    /// <summary>
    /// Maximum length of the selection raycast.
    /// </summary>
    public float distance = 2000f;

    private Vector3 screenPoint;
    private Vector3 offset;
    public Dropdown dropDown;
    public Dropdown Dropdownsk;
    public RectTransform snn;

    public AudioClip ta;
    public AudioClip powa;
    public AudioClip bu;

    private TextMeshPro Name0;
    private TextMeshPro Name1;

    private AudioSource audioSource;

    // Use this for initialization
    private void Start()
    {
        audioSource = GetComponent<AudioSource>();
    }

    private void Awake()
    {
    }

    private void Update()
    {
        if (Jobiiti.mbj == 1)
        {
            return;
        }

        if (Startmen.rdck == 1)
        {
            return;
        }

        // On mouse-up, the flags of whichever time bar is shown decide whether movement is
        // re-enabled. Returning here skips the click handling below for that frame.
        if (Input.GetMouseButtonUp(0))
        {
            // Whether targetjob is active decides which bar's flags, Jobiiti or CJobiiti, are
            // checked.
            if (Startmen.targetjob.gameObject.activeSelf==true)
            {
                if (Jobiiti.jin == 0 && Jobiiti.mbj == 0)
                {
                    Startmen.mvok = 1;
                    return;
                }
            }
            else
            {
                if (CJobiiti.cjin == 0 && CJobiiti.cmbj == 0)
                {
                    Startmen.mvok = 1;
                    return;
                }
            }
        }

        if (Input.GetMouseButtonDown(1))
        {
            // While st is 0, either button only activates targetym and clears the prompt.
            if (Startmen.st == 0)
            {
                Startmen.targetym.gameObject.SetActive(true);
                StmText.text = "";
                return;
            }
            else
            {
                Startmen.nbr = 0;
                SpText.text = "";

                Startmen.targetet.transform.position = new Vector3(0f, 0f, 0f);
                // FindGameObjectsWithTag returns only active objects, so already hidden buttons
                // are untouched.
                GameObject[] buttons = GameObject.FindGameObjectsWithTag("Bton");
                foreach (GameObject button in buttons)
                {
                    button.SetActive(false);
                }
            }
        }
        if (Input.GetMouseButtonDown(0))
        {
            if (Startmen.st == 0)
            {
                Startmen.targetym.gameObject.SetActive(true);
                StmText.text = "";
            }
            else
            {
                // btnin and kenin are set while the pointer is over a button, such as the Canc2
                // delete button, so that click does not also select in the scene.
                if (Startmen.btnin == 1 || Startmen.kenin == 1)
                {
                    return;
                }
                // Integer arithmetic: an aspect ratio below 1.3 triggers a windowed resize to 4:3.
                // For example, 1000x1000 gives 10, which is below 13, so the width becomes 1333;
                // 1024x768 gives 13 and is left alone.
                if ((10 * Screen.width / Screen.height) < 13)
                {
                    Screen.SetResolution(Screen.height * 800 / 600, Screen.height, false);
                }
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
                RaycastHit hit = new RaycastHit();

                if (Physics.Raycast(ray, out hit, distance) == true)
                {
                    string objName = hit.collider.gameObject.name;
                    Startmen.objName = objName;

                    if (Startmen.objName == "Jidaiobi" || Startmen.objName == "CJidaiobi")
                    {
                        return;
                    }

                    if (Startmen.tkss > 0)
                    {
                        return;
                    }

                    // Only objects named "Dkgt" followed by a row number are records; any other
                    // hit just clears the prompt when a selection exists.
                    if (!objName.StartsWith("Dkgt", StringComparison.Ordinal))
                    {
                        if (Startmen.nbr > 0)
                        {
                            StmText.text = "";
                        }
                        return;
                    }

                    Transform t = GameObject.Find(objName).transform;
                    float wari = Vector3.Distance(Startmen.targetc.transform.position, t.transform.position);
           
                    Vector3 posc = Startmen.targetc.transform.position;
                    // Rejects objects that are too far from the camera. With the camera at z =
                    // -100, a distance of 80 gives -20 and passes, while 95 gives -5 and returns.
                    if (wari + posc.z >= -10)
                    {
                        return;
                    }
                    audioSource.PlayOneShot(ta);
 
                    // The suffix is the record's row in dbdata; a non-numeric suffix makes
                    // Int32.Parse throw.
                    Startmen.nbr = Int32.Parse(objName.Replace("Dkgt", ""));
     
                    int naz = Startmen.bybk[Startmen.nbr];
                    // Size and width come from columns 6 and 7 of the record row.
                    Startmen.fsz = float.Parse(Startmen.dbdata[6, Startmen.nbr]);
                    Startmen.shb = float.Parse(Startmen.dbdata[7, Startmen.nbr]);
                    // An end year of "-" is overwritten in nmdata with the start year, so the
                    // entry is shown as a single year from then on.
                    if (Startmen.nmdata[3, naz] == "-")
                    {
                        Startmen.nmdata[3, naz] = Startmen.nmdata[2, naz];
                    }
                    // With a start year, a start of "1600" and an end of "now" gives "Name (1600～
                    // )", and equal years give "Name (1600)"; without one, only the name is shown.
                    if (Startmen.nmdata[2, naz] != "" && Startmen.nmdata[2, naz] != "-")
                    {
                        string endss = Startmen.nmdata[3, naz];
                        if (endss == "now")
                        {
                            endss = " ";
                        }
                        if (Startmen.nmdata[2, naz] != Startmen.nmdata[3, naz])
                        {
                            SpText.text = Startmen.nmdata[1, naz] + " (" + Startmen.nmdata[2, naz] + "～" + endss + ")" + "\r\n";
                        }
                        else
                        {
                            SpText.text = Startmen.nmdata[1, naz] + " (" + Startmen.nmdata[2, naz] + ")" + "\r\n";
                        }
                    }
                    else
                    {
                        SpText.text = Startmen.nmdata[1, naz] + "\r\n";
                    }
                    UnityEngine.GUIUtility.systemCopyBuffer = Startmen.nmdata[1, naz];

                    // Name-data rows 5 to 13 that are neither empty nor "-" are appended as
                    // bulleted lines.
                    for (int l = 5; l <= 13; l++)
                    {
                        if (Startmen.nmdata[l, naz] != "-" && Startmen.nmdata[l, naz] != "")
                        {
                            SpText.text += ("・" + Startmen.nmdata[l, naz]) + "\r\n";
                        }
                    }
                    StmText.text = "";
                }
            }
        }
    }
}
