/*
 * A left click while the pointer is over this object sets cmbj to 1; until the button is released,
 * Update clamps targetcjob's local x between a year-based limit and 1500 and turns it into a year
 * shown in NenText and TopText, with BC in place of the minus sign. A right click swaps targetcjob
 * for targetjob at the same position. Enter and exit toggle cjin and keep mvok at 0 while cmbj is
 * 1.
 */
using System;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Startmen;
using static Mawaru;
using static Warp;

public class CJobiiti : MonoBehaviour,
	IPointerEnterHandler,
	IPointerExitHandler
{

	public Text StmText;
	public Text NenText;
	public Text SpText;
	public Text TopText;

	public static int cmbj;		//トラック内ボタンにマウスが入っている場合=1 七つ道具移動中は変わる
	public static int cjin;     //トラック外の何処かにマウスが入っている場合=1

	private static float ckiti;
	public Text buttonText;

    public void OnPointerEnter(PointerEventData eventData)
    {
		if (inpon == 1) { return; } //文字入力中は除外
		cjin = 1;
		mvok = 0; //地球儀移動停止
	}
    public void OnPointerExit(PointerEventData eventData)
    {
		if (inpon == 1) { return; } //文字入力中は除外

		cjin = 0;
		if (cmbj == 0) { mvok = 1; }//時計移動中の場合、地球儀移動停止させたままにする
	}

	///目盛文字左クリック、右クリック動作
	void Update()
	{
		if (inpon == 1) { return; } //文字入力中は除外

		Vector3 iti;
		float hdgaku;
		long mdrsc;
		///目盛文字右クリック
		if (cjin == 1)
		{
			if (Input.GetMouseButtonDown(1))
			{
				var barPos = targetcjob.transform.localPosition;
				targetjob.gameObject.SetActive(true);   //   
				targetjob.transform.localPosition = barPos;
				targetcjob.gameObject.SetActive(false);
				buttonText.text = "中国";
			}
			///目盛文字左クリック
			if (Input.GetMouseButtonDown(0))
			{
				//準備
				//クリック位置と目盛文字位置からの調整に使う比率
				if (10 * Screen.width / Screen.height < 13) //16:10 超
				{
					//解像度 スケール固定から幅固定へ
					Screen.SetResolution(Screen.height * 800 / 600, Screen.height, false);
				}
				cmbj = 1;
				ckiti = Input.mousePosition.x;
				tnfb = 0;//
				tnbg = 101;//+-1*100	調整
				dwn = 0;
				StmText.text = "";  //文字位置調整
				SpText.text = "";   //文字位置調整
			}
		}
		iti = targetcjob.transform.localPosition;

		iti.y = -288;	//時代目盛下に固定

		if (cmbj == 1)
		{
			if (Input.GetMouseButtonUp(0))
			{

				// A release at exactly the press x counts as a click rather than a drag, so the
				// bar shifts by the click's offset from screen centre, scaled by hbi.
				if (Input.mousePosition.x == ckiti)
				{
					//微調整
					float hbi = 800f / Screen.width;
					if (Screen.width > 1100)
					{
						hbi = 0.72f;
					}
					float hsiti = (hbi) * (Screen.width/2 - ckiti); 	//意図するマウスクリック位置
					iti.x = iti.x + hsiti;
					targetcjob.transform.localPosition = iti;
				}

				Hyojinm();  //七つ道具動作 key=2
				cmbj = 0;
				//微調整
				tnbg = 0;
				if (cjin == 0) { mvok = 1; }//地球儀移動再開
				dwn = 0;
				
			}
		}

		if (cmbj == 0) { return; }

		tnfb = 0;
		if (Input.mousePosition.x < ckiti)
		{
			tnfb = 1;
		}

		// This is the right-hand limit, taken from the current year; for example, 2024 gives -1012
		// - 300 = -1312.
		hdgaku = (-1 *  DateTime.Now.Year) / 2.0f - 300 ;//
		//-----------------------------------------------
		//左端移動限度
		if (iti.x > 1500) { iti.x = 1500; }
		//右端移動限度
		if (iti.x < hdgaku) { iti.x = hdgaku; }

		targetcjob.transform.localPosition = iti;

		// Each x unit is two years, offset by 600: x = 1500 gives -3600, and x = -300 gives 0,
		// which becomes 1 so that year zero never appears.
		scnen = (long)(iti.x * -2) - 600;//左端 600
		if (scnen == 0) { scnen = 1; }

		mdrsc = scnen;
		mdrnen = mdrsc;
		if (mdrsc > 0)
		{
			NenText.text = mdrsc.ToString();
		}
		else
		{
			NenText.text = mdrsc.ToString().Replace("-", "BC");
		}


		//時代目盛下 設定表示年
		TopText.text = NenText.text + "年";

	}
}
