/*
 * A single icon cell in a list of alchemy entries, pairing each recipe spec with its production
 * info. Awake creates the icon handler. Start wires its click back out through the Clicked event.
 * Update keeps the icon's check mark and brightness in step with the icon context that UpdateFrom
 * stores.
 */
using Assets._02.Scripts.UI2.Win.WinIventory;
using Inn.Network.API.Definitions.PacketInfo;
using Inn.Network.API.Definitions.Spec;
using UnityEngine;
using Inn.Network.API.Definitions.ItemGen;

/// <summary>
/// Carries one entry for the list: the recipe spec, whose RewardItemIndex picks the icon, and the
/// production info.
/// </summary>
public class UiAlchemyAvailableData
{
    public AlchemySpec Spec;
    public AlchemyProductionInfo Labor;
}

public delegate void UiAlchemyAvailableItemEventDelegate(UiAlchemyAvailableItem available, bool isLongPress);

public class UiAlchemyAvailableItem : MonoBehaviour
{
    public InventoryIconContext<UiAlchemyAvailableData> CurrentIconContext { get; private set; }

    [HideInInspector]
    public StandardIconHandler IconHandler;
    public event UiAlchemyAvailableItemEventDelegate Clicked;

    #region Unity Callback
    /// <summary>
    /// The handler is created here rather than in Start, so that UpdateFrom or Clear can be called
    /// right after instantiation.
    /// </summary>
    void Awake()
    {
        IconHandler = StandardIconHandler.CreateIconObjectUnder(gameObject);
        IconHandler.SetIconType(HandlerType.Consumable);
    }

    void Start()
    {
        // Lets a drag that starts on the icon scroll the enclosing view instead of being swallowed
        // by the icon.
        IconHandler.gameObject.AddComponent<UIDragScrollView>();
        IconHandler.SetClickHandler(
            (StandardIconHandler icon, bool isLongPress) =>
            {
                // Raising the event is skipped when no listener is attached, so an unsubscribed
                // click does nothing.
                if (Clicked != null)
                {
                    Clicked(this, isLongPress);
                }
            });

        IconHandler.gameObject.SetActive(true);
    }

    void Update()
    {
        // This polls every frame and calls the handler only when the context and the handler
        // disagree, so a change made to the shared context object appears on the next frame.
        if (CurrentIconContext != null)
        {
            // 연계된 UI정보체크함
            if (CurrentIconContext.IsChecked != IconHandler.CheckControl.IsChecked)
            {
                IconHandler.CheckControl.SetChecked(CurrentIconContext.IsChecked);
            }

            //이미지 밝기 정보가 변경되었다면 체크
            if (CurrentIconContext.IsButtonColorActive != IconHandler.IsButtonColorActive)
            {
                if (CurrentIconContext.IsButtonColorActive)
                {
                    IconHandler.SetButtonColorForActive();
                }
                else
                {
                    IconHandler.SetButtonColorForUnactive();
                }
            }
        }
    }
    #endregion

    #region Local Functions
    /// <summary>
    /// The context is stored first so Update can track it. The icon image comes from the reward
    /// item's base spec, not from the recipe itself.
    /// </summary>
    public void UpdateFrom(InventoryIconContext<UiAlchemyAvailableData> iconContext)
    {
        CurrentIconContext = iconContext;

        ItemGenBaseSpec rewardItemBaseSpec = GameInstance.Instance.ItemGenSpec.FindBaseSpec(iconContext.TargetData.Spec.RewardItemIndex);
        IconHandler.UpdateFrom(rewardItemBaseSpec);
    }

    public void Clear()
    {
        IconHandler.ClearAndShowBaseBackgroundImage();
        // Nulling the context stops Update from re-applying the check and colour state to the
        // emptied icon.
        CurrentIconContext = null;
        IconHandler.HideAllContentsToMakeInvisibleIcon();
    }
    #endregion
}
