using System;
using System.IO;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Startmen : MonoBehaviour
{
	public static int st = 0;
	public static int mvok = 1;
	public static int vcok = 0;
	public static string jnr = "0";
	public static string bkjnr = "0";
	public static int bng = 0;
	public static float kakudo = 0f;
	public static int tmvx = 0;
	public static long scnen = (long)DateTime.Now.Year;
	public static long bkupnen = -9999L;
	public static long mdrnen = 3000L;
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
	public static int inpon = 0;
	public static int btnin = 0;
	public static int etsu = 0;
	public static int nmdtsu = 0;
	public static int sct = 0;
	public static float shb = -25f;
	public static float za = -98.7f;
	public static string nametxt = "";
	public static string[,] dbdata = new string[10, 2001];
	public static string[,] nmdata = new string[14, 2001];
	public static int[] bybk = new int[2001];
	public static string[] mflnm = new string[1001];
	public static string[] konen = new string[1001];
	public static string[] bonen = new string[1001];
	public static long[] mpnen = new long[1001];
	public static int[] napr = new int[1001];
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
		targetstm.gameObject.SetActive(true);
		targetttl.gameObject.SetActive(true);
		mainpass = Directory.GetCurrentDirectory();
		Screen.SetResolution(800, 600, fullscreen: false);
	}

	public static void Hyojinm()
	{
		TextMeshPro textMeshPro;
		TextMeshPro textMeshPro2;
		for (int i = 1; i <= etsu; i++)
		{
			int num = int.Parse(konen[etb[i]]);
			int num2 = int.Parse(bonen[etb[i]]);
			GameObject gameObject = GameObject.Find("Earthcp" + i);
			if (num <= scnen && num2 >= scnen)
			{
				if (napr[i] == 0)
				{
					napr[i] = 1;
					gameObject.transform.localPosition = new Vector3(0f, 0f, 0f);
				}
			}
			else if (napr[i] == 1)
			{
				napr[i] = 0;
				gameObject.transform.localPosition = new Vector3(2000f, 2000f, 0f);
			}
		}
		if (bng <= 0)
		{
			return;
		}
		GameObject[] array = GameObject.FindGameObjectsWithTag("Dekcp");
		foreach (GameObject gameObject2 in array)
		{
			Destroy(gameObject2);
		}
		targetarr.gameObject.SetActive(value: false);
		Transform transform = GameObject.Find("Earth3").transform;
		Vector3 localEulerAngles = transform.transform.localEulerAngles;
		float x = localEulerAngles.x;
		float y = localEulerAngles.y;
		float z = localEulerAngles.z;
		targetet.transform.position = new Vector3(0f, 0f, 0f);
		for (int j = 1; j <= bng; j++)
		{
			if (dbdata[0, j] != "9999")
			{
				int num3 = 0;
				for (int l = 1; l <= nmdtsu; l++)
				{
					if (dbdata[0, j] == nmdata[0, l])
					{
						num3 = l;
						break;
					}
				}
				if (num3 == 0)
				{
					dbdata[0, j] = "9999";
					continue;
				}
				int num4 = int.Parse(dbdata[1, j]);
				if (long.Parse(dbdata[8, j]) <= scnen && long.Parse(dbdata[9, j]) >= scnen)
				{
					Vector3 localEulerAngles2 = transform.transform.localEulerAngles;
					localEulerAngles2.x = float.Parse(dbdata[2, j]);
					localEulerAngles2.y = float.Parse(dbdata[3, j]);
					localEulerAngles2.z = float.Parse(dbdata[4, j]);
					transform.transform.localEulerAngles = localEulerAngles2;
					string name = "Dekigoto" + num4;
					GameObject gameObject3 = GameObject.Find("MainText" + num4);
					GameObject gameObject4 = GameObject.Find("SubText" + num4);
					textMeshPro = gameObject3.GetComponent<TextMeshPro>();
					textMeshPro2 = gameObject4.GetComponent<TextMeshPro>();
					fsz = float.Parse(dbdata[6, j]);
					shb = float.Parse(dbdata[7, j]);
					float num5 = float.Parse(dbdata[5, j]) % 360f;
					float num6 = 0f;
					if (num5 >= -180f && num5 <= 0f || num5 >= 180f)
					{
						textMeshPro.SetText(nmdata[1, num3]);
						textMeshPro2.SetText("");
						textMeshPro.characterSpacing = shb;
						textMeshPro.fontSize = fsz;
						num6 = textMeshPro.GetPreferredValues().x / 2f;
					}
					else
					{
						textMeshPro2.SetText(nmdata[1, num3]);
						textMeshPro.SetText("");
						textMeshPro2.characterSpacing = shb;
						textMeshPro2.fontSize = fsz;
						num6 = textMeshPro2.GetPreferredValues().x / 2f;
					}
					GameObject obj = UnityEngine.Object.Instantiate(GameObject.Find(name));
					obj.transform.Translate(2f, 0f, 0f);
					obj.tag = "Dekcp";
					obj.name = "Dkgt" + j;
					obj.transform.position = new Vector3(0f, 0f, za);
					Vector3 localEulerAngles3 = obj.transform.localEulerAngles;
					localEulerAngles3.x = float.Parse(dbdata[5, j]);
					localEulerAngles3.y = -95f;
					localEulerAngles3.z = 90f;
					obj.transform.localEulerAngles = localEulerAngles3;
					obj.transform.parent = transform.transform;
					float num7 = 1.85f + num6 / 2f;
					BoxCollider boxCollider = obj.transform.GetComponent<Collider>() as BoxCollider;
					boxCollider.size = new Vector3(num6, 1f, 3f);
					boxCollider.center = new Vector3(num7, 2f, 0f);
				}
			}
		}
		Vector3 localEulerAngles4 = targetet.transform.localEulerAngles;
		localEulerAngles4.x = x;
		localEulerAngles4.y = y;
		localEulerAngles4.z = z;
		targetet.transform.localEulerAngles = localEulerAngles4;
		bkupnen = scnen;
		targettpt.gameObject.SetActive(value: true);
		targetsmx.gameObject.SetActive(value: true);
		targetmmn.gameObject.SetActive(value: true);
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
			if (mdrnen < (long)DateTime.Now.Year)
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
