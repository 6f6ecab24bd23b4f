/*
 * Hovering shows a hint worded by tkss. ClickTest sets tkss, gt, gtk, nbr, mbj, CJobiiti.cmbj,
 * inpon and btnin to 0 and mvok to 1, parks each active Dek-tagged object at x = -1000, moves
 * targetstp and targetet back to fixed positions and hides both arrows.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Startmen;
using static Jobiiti;

public class Cansel : MonoBehaviour,
	IPointerEnterHandler
	,IPointerExitHandler
{
	public Text StmText;
	public Text SpText;
	public Text TptText;
	public Text NenText;

    public void OnPointerEnter(PointerEventData eventData)
    {
		if (tkss == 1)
		{
			SpText.text =  "追加をキャンセルする。\r\n";
		}
		else
		{
			SpText.text = "変更をキャンセルする。\r\n";
		}
		StmText.text =  "\r\n";
	}
    public void OnPointerExit(PointerEventData eventData)
    {
		StmText.text = "";
	}

	//ボタンをクリックしたときの処理
	public void ClickTest()
	{
		SpText.text =  "\r\n";
		mvok = 1;

		tkss = 0;	//追加キャンセル

		gt = 0;	//追加キャンセル
		gtk = 0;	//追加キャンセル

		nbr = 0;
		targetpn.gameObject.SetActive(false);
		//位置年数なし文字消去
		GameObject[] objek = GameObject.FindGameObjectsWithTag("Dek");
		foreach (GameObject obj in objek)
		{
			obj.transform.position = new Vector3(-1000, 0, 0);
		}

		// Only when bng is positive are the year display and targetjob shown again, Hyojinm rerun
		// and TptText refilled from NenText.
		if (bng > 0)
		{
			targetnnb.gameObject.SetActive(true);   //年数表示 
			targetjob.gameObject.SetActive(true);   //names
			Hyojinm();
			TptText.text = NenText.text + "年";
		}

		//目盛キャンセル -------------------
		StmText.text = "";
		targetstp.transform.localPosition = new Vector3(-135, -136, 0);
		mbj = 0;
		CJobiiti.cmbj = 0;
		targetet.transform.position = new Vector3(0, 0, 0);
		targetarr.gameObject.SetActive(false);
		targetarr2.gameObject.SetActive(false);

		inpon = 0;	//リストクリアから文字入力モードへ

		btnin = 0;
	}
}
