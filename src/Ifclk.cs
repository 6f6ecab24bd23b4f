/*
 * When pressed, rebuilds a dropdown with twelve fixed suffix options and marks it in Startmen.ddk
 * as dropdown 1. Ifclk2 does the same with one extra option and the value 2.
 */
using UnityEngine;
using TMPro;
using UnityEngine.UI;
using Ookii.Dialogs;

public class Ifclk: MonoBehaviour
{
    public Dropdown Dropdownsk;

    public void MyPointerDownUI()
    {
        // Ifclk2 writes 2 here, so Startmen.ddk holds whichever of the two dropdowns was pressed
        // last.
        Startmen.ddk = 1;

        // Clearing first keeps repeated presses from appending the same options again.
        Dropdownsk.ClearOptions();

        // ドロップダウンの選択肢を追加
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = " ―" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "BC" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "世紀" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "世紀初" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "世紀末" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "世紀前半" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "世紀後半" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "世紀半"});
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "万年前" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "億年前" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "ころ" });
        Dropdownsk.options.Add(new Dropdown.OptionData() { text = "?" });

        Dropdownsk.RefreshShownValue();
        // Resets the selection to index 0, the " ―" option.
        Dropdownsk.value = 0;
    }
}
