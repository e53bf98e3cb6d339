using UnityEngine;

/// <summary>
/// The terms of service and privacy policy. Opened to view only, it shows them without the agree
/// button.
/// </summary>
public class UiWinPolicyAgreement : UiWindow
{
    public UILabel TitleLabel;
    public UILabel PolicyTermLabel;
    public GameObject AgreeButton;

    public static UiWinPolicyAgreement CreateViewOnly()
    {
        UiWinPolicyAgreement window = MainUiConnector.Instance.WindowStack.PushWindow("UI2/Window/Setting/WinPolicyAgreement") as UiWinPolicyAgreement;
        window.TitleLabel.text = ConstString.UI_PolicyAgreementTitle;
        window.PolicyTermLabel.text = ConstString.UI_PolicyTerm;
        window.AgreeButton.SetActive(false);
        window.Show();
        return window;
    }
}
