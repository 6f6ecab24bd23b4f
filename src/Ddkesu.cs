/*
 * Writes help into SpText: a one-line hint on pointer enter and, when MyPointerDownUI is invoked,
 * a multi-line guide built by appending each line in turn.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using static Startmen;

public class Ddkesu : MonoBehaviour,
	IPointerEnterHandler
{
	public Text SpText;
    public void OnPointerEnter(PointerEventData eventData)
    {
		SpText.text = "質問を入力するときはクリック。\r\n";
	}
	///---------------------------------
	public void MyPointerDownUI()
	{
		SpText.text = "<タイムトラベラー用データの入力>\r\n";
		SpText.text += "・質問がないときは質問、答えは入力しない。\r\n";
		SpText.text += "・上の名前がスタートのときは質問を Start、答えは次の名前。\r\n";
		SpText.text += "\u3000(スタートはどの名前でもよい。)\r\n";
		SpText.text += "・上の名前がゴールのときは質問を Ｇoal、答えはいらない。\r\n";
	}
}
