/*
 * Hovering starts moving targetc toward z = -320 in steps of 10 per frame, and leaving moves it
 * back to the z saved in Bkscl, capped at -180; Update does the stepping while emv is nonzero.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Startmen;
using static Mawaru;

public class Etsmall : MonoBehaviour,
	IPointerEnterHandler,
	IPointerExitHandler
{
	public Text SpText;
	//地球儀ズーム   0=停止 -1=縮小 1=拡大
	private static int emv = 0;//
	//ズーム時戻り値	-320～-180
	private static float Bkscl = -320;

	private void Update()
	{
		if (emv == 0) { return; }
		float pmzz;
		var hs = targetc.transform.position;


		if (emv == -1)
		{//縮小
			pmzz = hs.z - 10;
			targetc.transform.position = new Vector3(0, 0, pmzz);
			if (pmzz <= -320)
			{
				emv = 0;
			}
		}
		
		if (emv == 1)
		{//拡大
			pmzz = hs.z + 10;
			targetc.transform.position = new Vector3(0, 0, pmzz);
			if (pmzz >= Bkscl)
			{
				emv = 0;
			}
		}
		
	}

    public void OnPointerEnter(PointerEventData eventData)
    {
		if (st == 0) { return; }
		if (SpText.text == "")
		{//モードテキスト未定のとき
			return;
		}
		if (dwn == 1) { return; } //地球儀下載せ済
		// Bkscl is captured only when no return is under way, so re-entering mid-return keeps the
		// original target; for example, z = -150 is saved as -180.
		if (emv != 1) { Bkscl = targetc.transform.position.z; } //戻り中は元の位置を保つ
		if (Bkscl > -180) { Bkscl = -180; }

		if (Bkscl < -320) { return; } //極小範囲は拡大しない

		emv = -1;//縮小開始
	}
    public void OnPointerExit(PointerEventData eventData)
    {
		if (st == 0) { return; }
		if (SpText.text == "")
		{//モードテキスト未定のとき
			return;
		}
		if (dwn == 1) { return; } //地球儀下載せ済
		if (Bkscl < -320) { return; } //極小範囲
		emv = 1;//拡大開始
	}
}
