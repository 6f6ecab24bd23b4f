/*
 * On hover, once st is nonzero and no edit is open, shows Inpbtn, and also Syuseibtn and Cancel2
 * when a row is selected; this handler never hides them.
 */
using UnityEngine;
using UnityEngine.EventSystems;

public class Tshyoji : MonoBehaviour, IPointerEnterHandler
{
	private void Start()
	{
	}

	public void OnPointerEnter(PointerEventData eventData)
	{
		if (Startmen.st != 0 && Startmen.inpon != 1)
		{
			Startmen.targetinp.gameObject.SetActive(value: true);
			if (Startmen.nbr > 0)
			{
				Startmen.targetss.gameObject.SetActive(value: true);
				Startmen.targetcc2.gameObject.SetActive(value: true);
			}
		}
	}
}
