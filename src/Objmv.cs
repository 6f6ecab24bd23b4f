/*
 * Lets the middle mouse button drag this object across the camera's view plane. On press it
 * destroys every object tagged "Dekcp", then records the object's screen depth and grab offset,
 * and each frame while the button is held it moves the object under the cursor. A press is ignored
 * while Startmen.st or Startmen.mvok is 0 or Startmen.tkss is positive.
 */
using UnityEngine;
public class Objmv : MonoBehaviour
{
    public Transform target;
    float _prevX, _prevY;
    Vector3 screenPoint;
    Vector3 offset;
    private bool down2 = false;
    /// <summary>
    /// Static, so one release clears it for every instance, while each instance also needs its own
    /// down2 from the press.
    /// </summary>
    static int msb;
    public float limit = 10.0f;
    private void Awake()
    {
        if (target == null)
        {
            target = transform;
        }
    }
    void Update()
    {
        if (Input.GetMouseButtonDown(2))
        {
            if (Startmen.st == 0) { return; }
            if (Startmen.mvok == 0) { return; }
            if (Startmen.tkss > 0) { return; }
            GameObject[] gameObjects = GameObject.FindGameObjectsWithTag("Dekcp");
            foreach (GameObject obj in gameObjects)
            {
                Destroy(obj);
            }
            msb = 2;
            screenPoint = Camera.main.WorldToScreenPoint(transform.position);
            // Offset from the cursor's world point at the object's depth, so the object keeps its
            // grab point instead of jumping its centre to the cursor.
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
            down2 = true;
        }
        if (Input.GetMouseButtonUp(2))
        {
            msb = 0;
            down2 = false;
        }
        if (msb == 2 && down2)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPostion = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.position = curPostion;
        }
    }
}
