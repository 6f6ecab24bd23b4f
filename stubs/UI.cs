// Stand-in for Unity's UI package, its pointer events, its scene manager and TextMeshPro: the texts, fields and
// dropdowns hold their values; nothing is drawn.
using System.Collections.Generic;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class InputField : Behaviour
	{
		public string text { get; set; } = "";
	}

	public class Dropdown : Behaviour
	{
		public class OptionData
		{
			public string text { get; set; }
		}

		public List<OptionData> options { get; } = new List<OptionData>();
		public int value { get; set; }

		public void ClearOptions() { options.Clear(); }

		public void RefreshShownValue() { }
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler { }
	public interface IPointerEnterHandler : IEventSystemHandler { void OnPointerEnter(PointerEventData eventData); }
	public interface IPointerExitHandler : IEventSystemHandler { void OnPointerExit(PointerEventData eventData); }
	public interface IPointerClickHandler : IEventSystemHandler { void OnPointerClick(PointerEventData eventData); }
	public interface IBeginDragHandler : IEventSystemHandler { void OnBeginDrag(PointerEventData eventData); }
	public interface IDragHandler : IEventSystemHandler { void OnDrag(PointerEventData eventData); }

	public class PointerEventData
	{
		public Vector2 position { get; set; }
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager { }
}

namespace TMPro
{
	using UnityEngine;

	/// <summary>A 3D text with a plain measure: width = characters × fontSize / 10 × (1 + characterSpacing / 100).</summary>
	public class TextMeshPro : Behaviour
	{
		public string text { get; set; } = "";
		public float fontSize { get; set; } = 36f;
		public float characterSpacing { get; set; }

		public float preferredWidth { get { return text.Length * fontSize / 10f * (1f + characterSpacing / 100f); } }
		public float preferredHeight { get { return fontSize / 10f; } }

		public void SetText(string sourceText) { text = sourceText; }
		public void SetText(string sourceText, bool syncTextInputBox) { text = sourceText; }

		public Vector2 GetPreferredValues() { return new Vector2(preferredWidth, preferredHeight); }
	}

	public class TMP_InputField : Behaviour
	{
		public string text { get; set; } = "";
	}
}

namespace Ookii.Dialogs
{
	/// <summary>Placeholder: the scripts import this namespace and call nothing of it.</summary>
	public class Placeholder { }
}
