/*
 * Button handler that steps the shown year back by one, then updates the year labels, moves both
 * Startmen target objects to match and calls Startmen.Hyojinm to redraw.
 */
using UnityEngine;
using UnityEngine.UI;

public class Modoru1 : MonoBehaviour
{
	public Text StmText;
	public Text NenText;
	public Text SpText;
	public Text TopText;

	public AudioClip piron;// 音源データ
	private AudioSource audioSource;

	private void Start()
	{
		// コンポーネントを取得
		audioSource = GetComponent<AudioSource>();
	}
	public void ClickTest()
    {
		if (Startmen.inpon == 1)
		{
			return;
		}
		Startmen.btnc = 0;
		Warp.tnfb = 0;
		Warp.tnbg = 11;
		Warp.tnlp = 0;
		// 音源を再生する
		audioSource.PlayOneShot(piron);

		Vector3 pos = Startmen.targetjob.transform.localPosition;
		Startmen.scnen--;
		SpText.text = "\r\n";
		// There is no year zero: going back from 1 gives 0, which becomes -1 and is shown as BC1.
		if (Startmen.scnen == 0)
		{
			Startmen.scnen = -1;
		}
		long nen = Startmen.scnen;
		Startmen.mdrnen = nen;
		if (nen > 0)
		{
			NenText.text = nen.ToString();
		}
		else
		{
			NenText.text = nen.ToString().Replace("-", "BC");
		}
		// For -1 the x is 1 / 2 - 300 = -299.5.
		pos.x = -1L * nen / 2f - 300f;
		Startmen.targetjob.transform.localPosition = pos;
		Startmen.targetcjob.transform.localPosition = pos;
		TopText.text = NenText.text + "年";
		Startmen.nbr = 0;
		StmText.text = "";
		SpText.text = "";
		Startmen.Hyojinm();
	}
}
