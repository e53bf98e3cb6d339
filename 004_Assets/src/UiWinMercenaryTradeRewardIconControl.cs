using Inn.Network.API.Definitions.Spec;
using UnityEngine;

/// <summary>
/// The fixed rewards of a broker request: its honour points and gems.
/// </summary>
public class UiWinMercenaryTradeRewardIconControl : MonoBehaviour
{
    public UILabel HonorPointLabel;
    public UILabel GemLabel;

    public void Init(MercenaryBrokerSpec spec)
    {
        HonorPointLabel.text = string.Format("x{0}", spec.HonorPoint);
        GemLabel.text = string.Format("x{0}", spec.Gem);
    }
}
