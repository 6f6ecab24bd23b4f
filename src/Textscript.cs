/*
 * Caches the Hjsnen input field at start; InputName reads its current text.
 */
using TMPro;
using UnityEngine;

public class Textscript : MonoBehaviour
{
	private TMP_InputField _inputField;

	private void Start()
	{
		_inputField = GameObject.Find("Hjsnen").GetComponent<TMP_InputField>();
	}

	private void Update()
	{
	}

	public void InputName()
	{
		string text = _inputField.text;
	}
}
