using UnityEngine;

/// <summary>
/// The check mark of a chosen icon.
/// </summary>
public class StandardIconCheckControl : MonoBehaviour
{
    public bool IsChecked { get; private set; }

    public void SetChecked(bool isChecked)
    {
        IsChecked = isChecked;
        gameObject.SetActive(isChecked);
    }
}
