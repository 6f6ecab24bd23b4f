/*
 * Holds the program's shared static state and draws the globe's name labels for the year being
 * shown. Start caches scene and UI transforms into static fields, hides most of them, and sets the
 * frame rate and window size. Other scripts then read and write these fields directly. Hyojinm is
 * the redraw entry point: it shows or parks each map copy by its year range, rebuilds each label
 * from the dbdata rows whose years cover scnen, and updates the year-navigation buttons. dbdata
 * rows are 1-based up to bng and link to nmdata names through the id in column 0.
 */
using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Startmen : MonoBehaviour
{
	/// <summary>
	/// Tshyoji shows the input buttons only once this is nonzero.
	/// </summary>
	public static int st = 0;
	public static int mvok = 1;
	public static int vcok = 0;
	public static string jnr = "0";
	public static string bkjnr = "0";
	public static int bng = 0;
	public static float kakudo = 0f;
	public static int tmvx = 0;
	/// <summary>
	/// Year being displayed; Hyojinm compares every map range and row range to it, and Susummax
	/// resets it to the current year.
	/// </summary>
	public static long scnen = DateTime.Now.Year;
	/// <summary>
	/// Set to scnen at the end of each Hyojinm pass that gets past the empty-table check.
	/// </summary>
	public static long bkupnen = -9999L;
	/// <summary>
	/// Hyojinm shows Mdrnenbtn only while scnen is the current year and this value is below it, so
	/// the initial 3000 keeps the button hidden.
	/// </summary>
	public static long mdrnen = 3000L;
	/// <summary>
	/// Selected dbdata row; 0 or less means none, which Syusei and Tshyoji test before offering an
	/// edit.
	/// </summary>
	public static int nbr = 0;
	public static int jbng = 3;
	public static int btnc = 0;
	public static int apsu = 0;
	public static int tkss = 0;
	public static int rdck = 0;
	public static int yfsu = 0;
	public static float fsz = 50f;
	public static int gt = 0;
	public static int gtk = 0;
	public static int gts = 0;
	public static int bous = 1;
	public static int nhjsk = 0;
	public static int jhjsu = 0;
	public static int ddk = 0;
	public static int nmsu = 0;
	public static int kenin = 0;
	public static int bannm = 0;
	public static int ktgn = 0;
	public static int sosa = 1;
	public static int hjdt = 0;
	public static int fsu = 0;
	/// <summary>
	/// Set to 1 by Syusei.ClickTest; while it is 1, Syusei.ClickTest, Susummax.ClickTest and
	/// Tshyoji's hover do nothing.
	/// </summary>
	public static int inpon = 0;
	public static int btnin = 0;
	public static int etsu = 0;
	public static int nmdtsu = 0;
	public static int sct = 0;
	/// <summary>
	/// Last font size and character spacing applied to a label; Hyojinm and Syusei overwrite them
	/// from columns 6 and 7 of a row.
	/// </summary>
	public static float shb = -25f;
	/// <summary>
	/// Z position given to a label object before it is attached to the globe.
	/// </summary>
	public static float za = -98.7f;
	public static string nametxt = "";
	/// <summary>
	/// Label rows indexed [column, row], rows 1..bng: column 0 name id ("9999" marks a dropped
	/// row), 1 colour number used in object names, 2–4 globe angles, 5 label angle, 6 font size, 7
	/// spacing, 8 and 9 first and last year.
	/// </summary>
	public static string[,] dbdata = new string[10, 2001];
	/// <summary>
	/// Name table indexed [column, row], rows 1..nmdtsu: column 0 is the id matched against dbdata
	/// column 0, column 1 the display text.
	/// </summary>
	public static string[,] nmdata = new string[14, 2001];
	/// <summary>
	/// Maps a dbdata row to its nmdata row; Syusei reads the selected name through it.
	/// </summary>
	public static int[] bybk = new int[2001];
	public static string[] mflnm = new string[1001];
	/// <summary>
	/// Year ranges as strings parsed with int.Parse; Hyojinm reads them through etb, so map copy i
	/// uses entry etb[i].
	/// </summary>
	public static string[] konen = new string[1001];
	public static string[] bonen = new string[1001];
	public static long[] mpnen = new long[1001];
	/// <summary>
	/// Per map copy i: 1 while Earthcp i sits at the origin, 0 while parked; Hyojinm moves an
	/// object only when this flag changes.
	/// </summary>
	public static int[] napr = new int[1001];
	/// <summary>
	/// Year printed after each name in Tkninp's dropdown, indexed like nmdata rows.
	/// </summary>
	public static long[] hjmnen = new long[1001];
	public static long[] endnen = new long[1001];
	public static int[] etb = new int[1001];
	public static string objName;
	public static string savedir;
	public static string svName;
	public static string mainpass;
	public static string bkifname;
	public static Transform targetpn;
	public static Transform targetet;
	public static Transform targetc;
	public static Transform targetstp;
	public static Transform targetss;
	public static Transform targetkdd;
	public static Transform targetinp;
	public static Transform targetym;
	public static Transform targetnnb;
	public static Transform targetcnb;
	public static Transform targetmr1;
	public static Transform targetmr2;
	public static Transform targetmr3;
	public static Transform targetmrb1;
	public static Transform targetmrb2;
	public static Transform targetmrb3;
	public static Transform targetstm;
	public static Transform targetttl;
	public static Transform targettpt;
	public static Transform targetjob;
	public static Transform targetcjob;
	public static Transform targetsmx;
	public static Transform targetmmn;
	public static Transform targetsez;
	public static Transform targetkdb;
	public static Transform targetskb;
	public static Transform targetcc2;
	public static Transform targetarr;
	public static Transform targetarr2;
	public static Transform targetncs;
	public static Transform targetksmj;
	public static Transform targetwt;
	public static Transform targetmdnn;
	public static Text StmText;

	private void Start()
	{
		Application.targetFrameRate = 30;
		// GameObject.Find only returns active objects, so each lookup runs before the
		// SetActive(false) calls below; these cached transforms are how other scripts reach the
		// objects once they are hidden.
		targetc = GameObject.Find("Main Camera").transform;
		targetpn = GameObject.Find("Paneln").transform;
		targetet = GameObject.Find("Earth3").transform;
		targetstp = GameObject.Find("SpText").transform;
		targetstm = GameObject.Find("StmText").transform;
		targetss = GameObject.Find("Syuseibtn").transform;
		targetkdd = GameObject.Find("KsDropdown").transform;
		targetinp = GameObject.Find("Inpbtn").transform;
		targetym = GameObject.Find("Yomibtn").transform;
		targetnnb = GameObject.Find("Nenback").transform;
		targetcnb = GameObject.Find("Csnselbtn").transform;
		targetttl = GameObject.Find("rtitle").transform;
		targettpt = GameObject.Find("TopText").transform;
		targetjob = GameObject.Find("Jidaiobi").transform;
		targetcjob = GameObject.Find("CJidaiobi").transform;
		targetsmx = GameObject.Find("Susumumax").transform;
		targetmmn = GameObject.Find("Modorumin").transform;
		targetsez = GameObject.Find("Seiza").transform;
		targetkdb = GameObject.Find("Kdbtn").transform;
		targetskb = GameObject.Find("Skbtn").transform;
		targetcc2 = GameObject.Find("Cancel2").transform;
		targetarr = GameObject.Find("redmr").transform;
		targetarr2 = GameObject.Find("asuta").transform;
		targetncs = GameObject.Find("NcDropdown").transform;
		targetwt = GameObject.Find("WtDropdown").transform;
		targetksmj = GameObject.Find("Ksmoji").transform;
		targetmdnn = GameObject.Find("Mdrnenbtn").transform;
		targetmdnn.gameObject.SetActive(false);
		targetksmj.gameObject.SetActive(false);
		targetwt.gameObject.SetActive(false);
		targetarr.gameObject.SetActive(false);
		targetarr2.gameObject.SetActive(false);
		targetcc2.gameObject.SetActive(false);
		targetpn.gameObject.SetActive(false);
		targetss.gameObject.SetActive(false);
		targetkdd.gameObject.SetActive(false);
		targetinp.gameObject.SetActive(false);
		targetnnb.gameObject.SetActive(false);
		targetym.gameObject.SetActive(false);
		targetstp.gameObject.SetActive(false);
		targettpt.gameObject.SetActive(false);
		targetjob.gameObject.SetActive(false);
		targetcjob.gameObject.SetActive(false);
		targetkdb.gameObject.SetActive(false);
		targetskb.gameObject.SetActive(false);
		// Only the status text and title stay visible at start.
		targetstm.gameObject.SetActive(true);
		targetttl.gameObject.SetActive(true);
		mainpass = Directory.GetCurrentDirectory();
		Screen.SetResolution(800, 600, fullscreen: false);
	}

	public static void Hyojinm()
	{
		// For each map copy, e.g. a range of 1600–1700: scnen 1650 brings Earthcp i to the origin,
		// scnen 1750 moves it to (2000, 2000).
		for (int i = 1; i <= etsu; i++)
		{
			int mapStart = int.Parse(konen[etb[i]]);
			int mapEnd = int.Parse(bonen[etb[i]]);
			GameObject map = GameObject.Find("Earthcp" + i);
			if (mapStart <= scnen && mapEnd >= scnen)
			{
				if (napr[i] == 0)
				{
					napr[i] = 1;
					map.transform.localPosition = new Vector3(0f, 0f, 0f);
				}
			}
			else if (napr[i] == 1)
			{
				napr[i] = 0;
				map.transform.localPosition = new Vector3(2000f, 2000f, 0f);
			}
		}
		// With no rows the method ends here, leaving old labels and the navigation buttons as they
		// were.
		if (bng <= 0)
		{
			return;
		}
		// Labels from the previous pass carry the Dekcp tag and are destroyed before rebuilding.
		GameObject[] labels = GameObject.FindGameObjectsWithTag("Dekcp");
		foreach (GameObject label in labels)
		{
			Destroy(label);
		}
		targetarr.gameObject.SetActive(value: false);
		// Earth3 is the same object cached as targetet; its rotation is saved here and restored
		// after the loop, because each row rotates it temporarily.
		Transform earth = GameObject.Find("Earth3").transform;
		Vector3 earthAngles = earth.localEulerAngles;
		targetet.transform.position = new Vector3(0f, 0f, 0f);
		for (int j = 1; j <= bng; j++)
		{
			if (dbdata[0, j] != "9999")
			{
				int nameRow = 0;
				// Linear search for the nmdata row whose id equals this row's id.
				for (int l = 1; l <= nmdtsu; l++)
				{
					if (dbdata[0, j] == nmdata[0, l])
					{
						nameRow = l;
						break;
					}
				}
				// A row whose id matches no name is set to "9999" so later passes skip it without
				// searching.
				if (nameRow == 0)
				{
					dbdata[0, j] = "9999";
					continue;
				}
				// Column 1 picks which numbered Dekigoto, MainText and SubText objects the row
				// uses.
				int colour = int.Parse(dbdata[1, j]);
				if (long.Parse(dbdata[8, j]) <= scnen && long.Parse(dbdata[9, j]) >= scnen)
				{
					// The globe is turned to the row's stored angles before the label is parented
					// with its world pose kept, so once the saved rotation is restored the label
					// rides to that spot on the globe.
					Vector3 rowAngles = earth.localEulerAngles;
					rowAngles.x = float.Parse(dbdata[2, j]);
					rowAngles.y = float.Parse(dbdata[3, j]);
					rowAngles.z = float.Parse(dbdata[4, j]);
					earth.localEulerAngles = rowAngles;
					TextMeshPro mainText = GameObject.Find("MainText" + colour).GetComponent<TextMeshPro>();
					TextMeshPro subText = GameObject.Find("SubText" + colour).GetComponent<TextMeshPro>();
					fsz = float.Parse(dbdata[6, j]);
					shb = float.Parse(dbdata[7, j]);
					// C# % keeps the sign, so the angle lies in (-360, 360); [-180, 0] or [180,
					// 360) uses MainText, anything else SubText. For example, 540 gives 180
					// (main), 90 gives sub, and -200 gives sub.
					float labelAngle = float.Parse(dbdata[5, j]) % 360f;
					float halfWidth = 0f;
					if (labelAngle >= -180f && labelAngle <= 0f || labelAngle >= 180f)
					{
						mainText.SetText(nmdata[1, nameRow]);
						subText.SetText("");
						mainText.characterSpacing = shb;
						mainText.fontSize = fsz;
						// Half the preferred text width sizes the collider below.
						halfWidth = mainText.GetPreferredValues().x / 2f;
					}
					else
					{
						subText.SetText(nmdata[1, nameRow]);
						mainText.SetText("");
						subText.characterSpacing = shb;
						subText.fontSize = fsz;
						halfWidth = subText.GetPreferredValues().x / 2f;
					}
					// The template is copied after its text is set; the copy is tagged Dekcp for
					// the next cleanup and named Dkgt plus its row, so Syusei can find it by row.
					GameObject copy = Instantiate(GameObject.Find("Dekigoto" + colour));
					copy.transform.Translate(2f, 0f, 0f);
					copy.tag = "Dekcp";
					copy.name = "Dkgt" + j;
					copy.transform.position = new Vector3(0f, 0f, za);
					Vector3 labelAngles = copy.transform.localEulerAngles;
					labelAngles.x = float.Parse(dbdata[5, j]);
					labelAngles.y = -95f;
					labelAngles.z = 90f;
					copy.transform.localEulerAngles = labelAngles;
					copy.transform.parent = earth;
					BoxCollider boxCollider = copy.GetComponent<BoxCollider>();
					// The collider runs from x 1.85 to 1.85 plus the half width; e.g. a preferred
					// width of 10 gives size (5, 1, 3) and a centre x of 4.35.
					boxCollider.size = new Vector3(halfWidth, 1f, 3f);
					boxCollider.center = new Vector3(1.85f + halfWidth / 2f, 2f, 0f);
				}
			}
		}
		targetet.transform.localEulerAngles = earthAngles;
		bkupnen = scnen;
		targettpt.gameObject.SetActive(value: true);
		targetsmx.gameObject.SetActive(value: true);
		targetmmn.gameObject.SetActive(value: true);
		// Button layout by year: below 1, Modorumin moves to x 342; above 1, it moves to x -382
		// and Susumumax to 382. At the current year Susumumax is hidden, and at year 1 Modorumin
		// is hidden.
		if (scnen < 1)
		{
			targetmmn.gameObject.SetActive(value: true);
			targetmmn.transform.localPosition = new Vector3(342f, -26f, 0f);
			targetsmx.gameObject.SetActive(value: true);
		}
		if (scnen > 1)
		{
			targetmmn.gameObject.SetActive(value: true);
			targetmmn.transform.localPosition = new Vector3(-382f, -26f, 0f);
			targetsmx.gameObject.SetActive(value: true);
			targetsmx.transform.localPosition = new Vector3(382f, -26f, 0f);
		}
		targetmdnn.gameObject.SetActive(value: false);
		if (scnen == DateTime.Now.Year)
		{
			targetsmx.gameObject.SetActive(value: false);
			if (mdrnen < DateTime.Now.Year)
			{
				targetmdnn.gameObject.SetActive(value: true);
			}
		}
		if (scnen == 1)
		{
			targetmmn.gameObject.SetActive(value: false);
		}
	}
}
