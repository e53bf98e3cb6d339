using UnityEngine;

/// <summary>
/// A drop-down of buttons, one for each language.
/// </summary>
public class UiComboBox : MonoBehaviour
{
    /// <summary>
    /// Named as LanguageType's members, so a button's name reads as its language.
    /// </summary>
    public enum ButtonType
    {
        English,
        Korean,
        Chinese,
        Japanese,
        Indonesian,
        Spanish,
        Portuguese,
    }

    public GameObject ButtonList;

    public void CloseComboBox()
    {
        this.ButtonList.SetActive(false);
    }
}
