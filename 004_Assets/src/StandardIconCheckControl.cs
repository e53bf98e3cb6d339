using UnityEngine;

/// <summary>
/// The check mark of a standard icon; it starts unchecked.
/// </summary>
public class StandardIconCheckControl : MonoBehaviour
{
    public GameObject CheckMark;

    public bool IsChecked
    {
        get { return CheckMark.activeSelf; }
    }

    void Awake()
    {
        CheckMark.SetActive(false);
    }

    public void SetChecked(bool isChecked)
    {
        CheckMark.SetActive(isChecked);
    }
}
