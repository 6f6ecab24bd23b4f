/*
 * Lets the pointer drag Startmen.targetjob sideways, while its local y is pinned to -288 each
 * frame. Every handler does nothing while Startmen.inpon is 1.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Jidaimv : MonoBehaviour , IBeginDragHandler, IDragHandler
{
    public Vector2 startPos;
    public Vector2 mouseStartPos;

    void Update()
    {
        if (Startmen.inpon == 1) return;

        Vector3 itichi = Startmen.targetjob.transform.localPosition;

        // Resetting y every frame undoes any vertical part of a drag, so only x changes take
        // effect.
        itichi.y = -288;

        Startmen.targetjob.transform.localPosition = itichi; 
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (Startmen.inpon == 1) return;

        // Storing the position as a Vector2 drops z. The later Vector2 sum converts back to a
        // Vector3 with z 0.
        startPos = Startmen.targetjob.transform.position;
        mouseStartPos = eventData.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (Startmen.inpon == 1) return;

        // The object moves by the pointer's screen-pixel offset from where the drag began.
        Startmen.targetjob.transform.position = startPos + (eventData.position - mouseStartPos);
    }
}
