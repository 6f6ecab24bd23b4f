/*
 * Rotates Startmen.targetet by mouse drag. This runs only when Startmen.st is nonzero, objName is
 * "Earth3" and mvok is nonzero. Vertical movement turns it about x and horizontal movement about
 * y. reverse flips both directions.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Kaitenhm : MonoBehaviour
{
    public Vector2 rotationSpeed = new Vector2(0.1f, 0.2f);
    public float zoomSpeed = 1f;

    public bool reverse = false;

    private Camera mainCamera;
    private Vector2 lastMousePosition;

    void Start()
    {
        mainCamera = Camera.main;
    }
    void Update()
    {
        if(Startmen.st == 0) return;
        if(Startmen.objName != "Earth3") return;
        if(Startmen.mvok == 0) return;

        // The press frame only records the pointer, so rotation starts from the next frame's
        // movement.
        if (Input.GetMouseButtonDown(0))
        {
            lastMousePosition = Input.mousePosition;

            return;
        }

        if (Input.GetMouseButton(0))
        {
            if (!reverse)
            {
                float longitude = Input.mousePosition.y - lastMousePosition.y;
                float latitude = lastMousePosition.x - Input.mousePosition.x;

                // When horizontal movement dominates, the vertical part is dropped. A move of (10,
                // 3) gives y rotation -10 × 0.2 = -2 and no x rotation. Vertical-dominant moves
                // keep both parts.
                if(Mathf.Abs(longitude) < Mathf.Abs(latitude)) longitude = 0;

                Vector3 delt = Vector3.zero;

                delt.x = longitude * rotationSpeed.x;
                delt.y = latitude * rotationSpeed.y;

                Startmen.targetet.transform.Rotate(delt);

                // Updating the last position every frame makes each rotation use only that frame's
                // movement.
                lastMousePosition = Input.mousePosition;
            }
            else
            {
                float longitude = lastMousePosition.y - Input.mousePosition.y;
                float latitude = Input.mousePosition.x - lastMousePosition.x;

                if (Mathf.Abs(longitude) < Mathf.Abs(latitude)) longitude = 0;

                Vector3 delt = Vector3.zero;

                delt.x = longitude * rotationSpeed.x;
                delt.y = latitude * rotationSpeed.y;

                Startmen.targetet.transform.Rotate(delt);

                lastMousePosition = Input.mousePosition;
            }
        }
    }
}
