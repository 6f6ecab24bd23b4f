/*
 * Button handler that jumps the shown year back to an earlier year held in Startmen.mpnen and
 * lists in SpText the names whose konen text equals that year. It then refreshes the labels,
 * positions and Startmen.Hyojinm as the one-year step does.
 */
using UnityEngine;
using UnityEngine.UI;

public class Modoru500 : MonoBehaviour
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

		int found = 0;
		long nen = Startmen.scnen;
		SpText.text = "";
		// Scanning from index etsu down, the first nonzero mpnen value below the current year is
		// taken and the scan stops there.
		for (int y = Startmen.etsu; y >= 0; y--)
		{
			if (Startmen.mpnen[y] != 0 && Startmen.mpnen[y] < nen)
			{
				Startmen.scnen = Startmen.mpnen[y];
				for (int z = 0; z <= Startmen.etsu; z++)
				{
					// Years are matched as text, so konen must hold the same decimal form ToString
					// produces, such as -500.
					if (Startmen.scnen.ToString() == Startmen.konen[z])
					{
						SpText.text = SpText.text + Startmen.mflnm[z] + "\r\n";
						found = 1;
					}
				}
				break;
			}
		}
		Vector3 pos = Startmen.targetjob.transform.localPosition;
		// With no matching entries or a year below -4000, scnen goes back to the shown year and the
		// display and sound stay unchanged.
		if (found == 0 || Startmen.scnen < -4000)
		{
			Startmen.scnen = nen;
			return;
		}
		nen = Startmen.scnen;
		Startmen.mdrnen = nen;
		// 音源を再生する
		audioSource.PlayOneShot(piron);
		if (nen > 0)
		{
			NenText.text = nen.ToString();
		}
		else
		{
			NenText.text = nen.ToString().Replace("-", "BC");
		}
		pos.x = -1L * nen / 2f - 300f;
		Startmen.targetjob.transform.localPosition = pos;
		Startmen.targetcjob.transform.localPosition = pos;
		TopText.text = NenText.text + "年";
		Startmen.nbr = 0;
		StmText.text = "";
		Startmen.Hyojinm();
	}
}
