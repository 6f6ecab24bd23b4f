/*
 * On click, moves Startmen.targetc 20 units along +z, capped at -140, and zeroes its x and y. For
 * example, z -150 would become -130 and is clamped to -140.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;
using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class Kakudai: MonoBehaviour 
{
    private void Start()
    {
    }

    private void Update()
    {
    }

    public void ClickTest()
    {
        Vector3 ichi;

        ichi = Startmen.targetc.transform.position;

        ichi.z += 20;

        if (ichi.z >= -140) ichi.z = -140;

        Startmen.targetc.transform.position = new Vector3(0, 0, ichi.z);
    }
}
