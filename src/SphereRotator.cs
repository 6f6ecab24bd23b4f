/*
 * Turns the globe about its centre while the left button is held over it (Startmen.objName
 * "Earth3"), once loading has set st and mvok. The turn speed falls as the camera Startmen.targetc
 * moves closer.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
public class SphereRotator : MonoBehaviour
{
    float RotationSpeed = 2.0f;
    void Update()
    {
        if (Startmen.st == 0) { return; }
        if (Startmen.objName != "Earth3") { return; }
        if (Startmen.mvok == 0) { return; }  
        if (Input.GetMouseButton(0))
        {
            OnRotate(new Vector2(Input.GetAxis("Mouse X"), Input.GetAxis("Mouse Y")));
        }
    }

    void OnRotate(Vector2 delta)
    {
        Vector3 targetPosition = Startmen.targetc.position;
        // At the loaded camera z of −220 the speed is −0.014 × (−80) + 0.6 = 1.72; at −140 it is
        // 0.6.
        RotationSpeed = -0.014f * (targetPosition.z + 140.0f) + 0.6f;
        float deltaMagnitudeDiff = delta.magnitude * RotationSpeed;
        if (Mathf.Approximately(deltaMagnitudeDiff, 0.0f))
            return;
        Transform mCam = Camera.main.transform;
        // The axis is at right angles to both the drag direction and the camera's view direction.
        Vector3 saxis = Vector3.Cross(mCam.right * delta.x + mCam.up * delta.y, mCam.forward).normalized;
        transform.Rotate(saxis, deltaMagnitudeDiff, Space.World);
    }
}
