/*
 * Lets the pointer drag targetcjob, while Update pins its local y at -288 every frame so only
 * sideways movement sticks; nothing runs while inpon is 1.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Startmen;
using static Jobiiti;


public class CJidaimv : MonoBehaviour,
	IBeginDragHandler
	, IDragHandler
{
	public Vector2 startPos; //オブジェクトの原点の初期位置	
	public Vector2 mouseStartPos; //ドラッグした瞬間のマウス座標
	public Text buttonText;


	//スクロール中 時代目盛下に自動移動
	private void Update()
	{
		if (inpon == 1) { return; }
		var barPos = targetcjob.transform.localPosition;
		barPos.y = -288;
		targetcjob.transform.localPosition = barPos;
	}

	//オブジェクトをドラッグした瞬間に一度だけ処理する
	public void OnBeginDrag(PointerEventData eventData)
	{
		if (inpon == 1) { return; }
		startPos = targetcjob.transform.position;
		mouseStartPos = eventData.position;
	}

	//オブジェクトをドラッグしている間、毎フレーム処理する
	public void OnDrag(PointerEventData eventData)
	{
		if (inpon == 1) { return; }
		// The offset is the pointer's travel since OnBeginDrag: a start of (100,50) and a pointer
		// move of (20,5) gives (120,55).
		targetcjob.transform.position = startPos + (eventData.position - mouseStartPos);
	
	}
}
