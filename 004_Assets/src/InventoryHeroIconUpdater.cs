/*
 * Drives one hero slot in an inventory grid. UpdateFrom fills the slot from a HeroData and
 * HeroSpec pair, or blanks it through SetEmpty when both are null. It also stores the click
 * handler that later decides whether a click reaches OnHeroClicked. The overlay sprite's active
 * state is the checked flag shared by IsChecked, SetChecked and SetCheckedWithIndexNumber.
 */
using UnityEngine;
using Inn.Network.API.Definitions.Spec;


public class InventoryHeroIconHandler : MonoBehaviour
{
	public UILabel LevelLabel;
	public UILabel AccumLabel;
	public UILabel DebugIdLabel;
	public UISprite FaceSprite;
	public UILabel StateLabel;
	public UILabel QueueIndexLabel;
	public UISprite OverlaySprite;
	
	public bool IsTweening = false;
	public Vector3 OriginalGlobalPosition;
	public Vector3 OriginalLocalPosition;
	
	
	private bool isButtonEnabled = false;
	public HeroData TargetHeroData = null;
	public HeroSpec TargetHeroSpec = null;
	public InventoryHeroIconClickHandlerInterface clickHandler = null;
	
	public ClickOnDragViewHandler ClickOnDragViewHandler = null;
	
	/// <summary>
	/// Checked state lives only in the overlay's active flag.
	/// </summary>
	public bool IsChecked
	{
		get
		{
			return OverlaySprite.gameObject.activeSelf;
		}
	}
	
	/// <summary>
	/// Subscribes only if ClickOnDragViewHandler is assigned before Start runs.
	/// </summary>
	void Start()
	{
		if (ClickOnDragViewHandler != null) 
		{
			ClickOnDragViewHandler.OnClickedEvent += clickOn_OnClickedEvent;
		}
	}
	
	/// <summary>
	/// Ignored while no handler is set, as after SetEmpty. A long press always reaches
	/// OnHeroClicked, while a normal click must first pass CanClickHeroButton.
	/// </summary>
	private void clickOn_OnClickedEvent (GameObject gObject, bool isLongPress)
	{
		if (clickHandler != null) 
		{
			if (isLongPress || clickHandler.CanClickHeroButton(this)) 
			{
				clickHandler.OnHeroClicked(this, isLongPress);
			}
		}
	}
	
	/// <summary>
	/// Dropping the handler and hero data makes later clicks do nothing; optional labels are
	/// skipped when unassigned.
	/// </summary>
	public void SetEmpty()
	{
		clickHandler = null;
		TargetHeroData = null;
		FaceSprite.spriteName = "Icon_Blank";
		FaceSprite.MarkAsChanged();
		DebugIdLabel.text = string.Empty;
		if (LevelLabel != null) 
		{
			LevelLabel.text = string.Empty;
		}
		if (AccumLabel != null) 
		{
			AccumLabel.text = string.Empty;
		}
		if (OverlaySprite.gameObject.activeSelf)
		{
			OverlaySprite.gameObject.SetActive(false);
		}
		StateLabel.text = string.Empty;
		if (QueueIndexLabel != null) 
		{
			QueueIndexLabel.text = string.Empty;
		}
	}
	
	private void UpdateStateLabel(HeroData heroData, HeroSpec heroSpec)
	{
		StateLabel.text = string.Empty;
		
		if (heroData != null)
		{
			if (heroData.OwnerPartyID != 0)
			{	
				StateLabel.text = ConstString.InBattle;
			}
			else if (heroData.Actor != null && heroData.Actor.Status.IsDoingFusion)
			{
				StateLabel.text = ConstString.InFusion;
			}
		}
		else
		{
			StateLabel.text = string.Empty;
		}
	}
	
	bool needUpdate = false;
	void Update()
	{
		if (needUpdate)
		{
			needUpdate = false;
			StateLabel.text = string.Empty;
		}
	}
	
	public void UpdateFrom(InventoryHeroIconClickHandlerInterface clickHandler, 
	                       HeroData heroData, 
	                       HeroSpec heroSpec, 
	                       bool isChecked)
	{
		// Both null means an empty slot; a hero with no spec is rejected below, after the handler
		// is already stored.
		if (heroData == null && heroSpec == null)
		{
			SetEmpty();
			return;
		}
		
		this.clickHandler = clickHandler;
		
		if (heroSpec == null)
		{
			throw new System.Exception("[Inventory] HeroSpec is null");
		}
		
		SetChecked(isChecked);
		StateLabel.text = string.Empty;
		TargetHeroData = heroData;
		TargetHeroSpec = heroSpec;
		
		FaceSprite.spriteName = heroSpec.FaceIconName;
		FaceSprite.MarkAsChanged();
		
		if (heroData != null)
		{
			if (LevelLabel != null) 
			{
				// For example, CurrentLevel 12 shows "Lv12".
				LevelLabel.text = string.Format("Lv{0}", heroData.CurrentLevel);
			}
			if (AccumLabel != null) 
			{
				AccumLabel.text = string.Empty;
				// A value of 2 shows "+2"; zero leaves the label blank.
				if (heroData.ReinforceLevel > 0)
					AccumLabel.text = string.Format("+{0}", heroData.ReinforceLevel);
			}
			DebugIdLabel.text = heroData.InstanceID.ToString();
		}
		else
		{
			// Without hero data the slot shows the spec as level 1.
			if (LevelLabel != null) 
			{
				LevelLabel.text = string.Format("Lv{0}", 1);
			}
			DebugIdLabel.text = "inactive";
		}
		
		// Runs after the targets are set because CanClickHeroButton receives this icon. Without a
		// handler only the flag is cleared and the face tint keeps its last color.
		if(clickHandler != null) 
		{
			IsButtonEnabled = this.clickHandler.CanClickHeroButton(this);
		}
		else
		{
			isButtonEnabled = false;
		}
    }
	
	public bool IsButtonEnabled
	{
		get
		{
			return isButtonEnabled;
		}
		set
		{
			isButtonEnabled = value;
			if (isButtonEnabled)
			{
				FaceSprite.color = Color.white;
			}
			else 
			{
				FaceSprite.color = Color.gray;
			}
		}
	}
	

	public void SetChecked(bool value)
	{
		if (value)
		{
			if (!OverlaySprite.gameObject.activeSelf)
			{
				OverlaySprite.gameObject.SetActive(true);
			}
		}
		else
		{
			if (OverlaySprite.gameObject.activeSelf)
			{
				OverlaySprite.gameObject.SetActive(false);
			}
		}
	}
	/// <summary>
	/// Checking writes index into the queue label and returns 0. Unchecking parses the label,
	/// clears it and returns the number, so index 3 checked then unchecked returns 3. A call that
	/// leaves the state unchanged returns 0.
	/// </summary>
	public int SetCheckedWithIndexNumber(bool value, int index)
	{
		if (value)
		{
			if (!OverlaySprite.gameObject.activeSelf)
			{
				OverlaySprite.gameObject.SetActive(true);
				//activate index
				QueueIndexLabel.text = index.ToString();
				return 0;
			}
		}
		else
		{
			if (OverlaySprite.gameObject.activeSelf)
			{
				OverlaySprite.gameObject.SetActive(false);
				int i = int.Parse(QueueIndexLabel.text.Trim());
				QueueIndexLabel.text = string.Empty;
				return i;
			}
		}
		return 0;
	}
	
}

public class InventoryHeroIconRowContainer : SubPanelBase
{	
	public System.Collections.Generic.List<InventoryHeroIconHandler> Icons;
}
