/*
 * Runs one UI window through its open and close states. Show calls PrepareToShow, which parks the
 * window at an off-screen position and marks it Opening. A coroutine hosted by GameInstance then
 * waits one frame and for pending texture allocations, moves the window back and fades the main
 * panel in, and at the end sets Open and calls OnOpenEvent. Hide and HideImmediately run the same
 * steps: from Open only, they go straight to Closed, remove the window from WindowStack and call
 * OnClosedEvent. A second path fades the window out and deactivates it when another window is
 * stacked above it, and fades it back in when it becomes the top window again.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Holoville.HOTween;
using Holoville.HOTween.Core;

public class UiWindow : MonoBehaviour
{
    /// <summary>
    /// ClickShield alpha while the window is parked off-screen; SetVisible later switches to 0.7,
    /// or to 0 when ClickShieldAlphaZero is set.
    /// </summary>
    private const float clickShieldAlphaInvisible = 0.01f;
    private const float clickShieldAlphaVisible = 0.7f;

    private bool clickShieldAlphaZero = false;

    [HideInInspector]
    public UiWindowStack WindowStack;
    /// <summary>
    /// Index 0 is the main panel that gets faded and whose depth WindowDepth returns, so the getter
    /// needs at least one panel.
    /// </summary>
    public List<UIPanel> PanelsInDepth = new List<UIPanel>();

    private WindowState currentState = WindowState.Closed;

    // 자신이 창이 아닌 배경이나, WindowStack 에 Push 하지 않은 창은 이 값을 true 로 한다.
    private bool doNotHideWhenWindowStacked = false;

    public UIWidget ClickShield;
    public bool ClickShieldAlphaZero
    {
        get { return clickShieldAlphaZero; }
        set { clickShieldAlphaZero = value; }
    }

    public GameObject PanelContents;

    /// <summary>
    /// Set by HideTemporarilyByNewWinddowStacked, so ShowAgainWhenItBecomesTopWindow restores only
    /// windows that this path hid.
    /// </summary>
    private bool isHiddenByNewWindowStacked = false;

    /// <summary>
    /// Saved by SetInvisible and restored by SetVisible, so SetVisible depends on SetInvisible
    /// having run first.
    /// </summary>
    private Vector3 originalPos;
    private Vector3 originalClickShieldLocalPos;

    public void BlockHideWhenWindowStacked()
    {
        this.doNotHideWhenWindowStacked = true;
    }

    [HideInInspector]
    public WindowState CurrentState
    {
        get { return currentState; }
    }

    public int WindowDepth
    {
        get { return this.PanelsInDepth[0].depth; }
        set
        {
            // Panels get consecutive depths in list order; with value 10 and three panels, the
            // depths are 10, 11 and 12.
            int temp = 0;
            for (int i = 0; i < this.PanelsInDepth.Count; i++)
            {
                UIPanel panel = this.PanelsInDepth[i];
                panel.depth = value + temp;
                temp++;
            }
        }
    }

    // 창을 새 정보로 갱신함. 창이 열린 상태여도 창을 완전히 열때 호출하는 OnOpenEvent() 을 호출함.
    public virtual void Refresh()
    {
        OnOpenEvent(true);
    }

    protected virtual void OnOpeningEvent()
    {
        
    }

    protected virtual void OnOpenEvent(bool isByRefresh)
    {
        
    }

    protected virtual void OnClosingEvent()
    {
        
    }

    protected virtual void OnClosedEvent()
    {

    }
    
    public void Show(bool withCreateAnimation)
    {
        this.PrepareToShow();

        // Checked after PrepareToShow, so with no panels the state stays Opening and OnOpenEvent
        // is never called.
        if (this.PanelsInDepth.Count <= 0)
        {
            return;
        }

        GameInstance.Instance.StartCoroutine(this.WaitTextureLoadingAndShow(withCreateAnimation));
    }

    IEnumerator WaitTextureLoadingAndShow(bool withCreateAnimation)
    {
        yield return null; // 한 프레임을 돌리고 실행하기 위한 대기므로 후에 조건 리턴문을 넣어도 된다.

        // Waits until the shared pending list reports that every texture allocation is done, then
        // the window is shown.
        yield return GameInstance.Instance.StartCoroutine(GameInstance.Instance.TextureResourceAllocationPendingList.WaitForAllAllocationDone());
        
        UIPanel mainPanel = this.PanelsInDepth[0];
        this.SetVisible();

        // Without PanelContents the window moves back on screen, but the state stays Opening and
        // OnOpenEvent is not called.
        if (this.PanelContents != null)
        {
            if (withCreateAnimation)
            {
                // Fades from 0.1 to 1 over 0.15 seconds; the OnComplete callback sets alpha to
                // exactly 1 before the window is marked Open.
                mainPanel.alpha = 0.1f;

                HOTween.To(mainPanel, 0.15f, new TweenParms()
                    .Prop("alpha", 1f)
                    .OnComplete(delegate()
                    {
                        mainPanel.alpha = 1;

                        this.OnBackgroundOpenCompletedHandler(); // 이 메서드 호출 순서를 텍스처 할당 대기 완료한 시점으로 바꿔버림..
                    }));
            }
            else
            {
                mainPanel.alpha = 1;

                this.OnBackgroundOpenCompletedHandler(); // 이 메서드 호출 순서를 텍스처 할당 대기 완료한 시점으로 바꿔버림..
            }
        }
        // Runs right away, before any fade-in has finished.
        MenuPanel.Instance.InnMenuController.HideAllMenu();
    }

    public virtual void Show()
    {
        this.Show(true);
    }

    // 이 창에서 새로운 창을 열어 윈도우 스택에 Push 했음을(모달이든 비모달이든)MainUiConnector의 ShowWindowStacked() 함수에서 signal 해준 것.
    public void HideTemporarilyByNewWinddowStacked()
    {
        if (this.doNotHideWhenWindowStacked)
        {
            return;
        }

        // Set even when there are no panels; ShowAgainWhenItBecomesTopWindow also returns early on
        // an empty list.
        this.isHiddenByNewWindowStacked = true;

        if (this.PanelsInDepth.Count <= 0)
        {
            return;
        }

        var mainPanel = this.PanelsInDepth[0];
        
        HOTween.To(mainPanel, 0.15f, new TweenParms()
            .Prop("alpha", 0)
            .OnComplete(delegate()
            {
                // The object is deactivated only after the fade-out reaches alpha 0.
                this.gameObject.SetActive(false);
            }));
    }

    // 창이 보이지 않았다가 최상위 창이 되었음을(모달이든 비모달이든) MainUiConnector 에서 signal 해준 것.
    public void ShowAgainWhenItBecomesTopWindow()
    {
        if (this.doNotHideWhenWindowStacked)
        {
            return;
        }

        if (this.PanelsInDepth.Count <= 0)
        {
            return;
        }

        if (this.isHiddenByNewWindowStacked)
        {
            this.isHiddenByNewWindowStacked = false;

            UIPanel mainPanel = this.PanelsInDepth[0];
            // The object is made active before the fade so the panel can be seen while its alpha
            // rises from 0.1.
            this.gameObject.SetActive(true);
            mainPanel.alpha = 0.1f;

            HOTween.To(mainPanel, 0.15f, new TweenParms()
            .Prop("alpha", 1)
            .OnComplete(delegate()
            {
                this.gameObject.SetActive(true); // UiWindowStack.AddNewWindow 함수에서 Show 로 깔끔하게 처리했으나, 뚜껑을 더 덮으면 그 밑의 창을 active false 시켜야 하므로 다시 실행.

                this.OnShowAgainAnimationDone();
            }));
        }
    }

    protected virtual void OnShowAgainAnimationDone()
    {
        
    }

    private void SetInvisible()
    {
        // With the window at (0,0,0) and an invisible position of (5000,0,0), diff is (-5000,0,0),
        // so the ClickShield local x is shifted by -5000.
        this.originalPos = this.transform.localPosition;
        this.originalClickShieldLocalPos = this.ClickShield.transform.localPosition;

        this.ClickShield.alpha = clickShieldAlphaInvisible;

        var diff = this.originalPos - ClientConstants.UICameraInvisiblePosition;
        this.transform.localPosition = ClientConstants.UICameraInvisiblePosition;
        this.ClickShield.transform.localPosition = this.originalClickShieldLocalPos + diff;

    }

    private void SetVisible()
    {
        this.transform.localPosition = this.originalPos;
        this.ClickShield.transform.localPosition = this.originalClickShieldLocalPos;

        if(this.clickShieldAlphaZero)
        {
            this.ClickShield.alpha = 0f;
        }
        else
        {
            this.ClickShield.alpha = clickShieldAlphaVisible;
        }
    }

	private void PrepareToShow()
	{
		// A second Show does not save positions again, but the coroutine is still started after
		// this returns.
		if (this.currentState == WindowState.Open || this.currentState == WindowState.Opening)
		{
			return;
		}

        this.SetInvisible();

		this.currentState = WindowState.Opening;
		this.ClickShield.gameObject.SetActive(true);

		this.OnOpeningEvent();
	}

    private void OnBackgroundOpenCompletedHandler()
    {
        this.currentState = WindowState.Open;
        this.OnOpenEvent(false);
    }

    public virtual void Hide()
    {
        // Calls made while the window is Opening or Closing are ignored.
        if (this.currentState != WindowState.Open)
        {
            return;
        }

        this.ClickShield.gameObject.SetActive(false);
        this.currentState = WindowState.Closing;

        this.OnClosingEvent();
        
        // Closing ends at once, with no animation, so the state passes through Closing to Closed
        // within this call.
        this.OnBackgroundClosingCompletedHandler();
    }

    public void HideImmediately()
    {
        if (this.currentState != WindowState.Open)
        {
            return;
        }

        this.ClickShield.gameObject.SetActive(false);
        this.currentState = WindowState.Closing;

        this.OnClosingEvent();

        this.OnBackgroundClosingCompletedHandler();
    }

    private void OnBackgroundClosingCompletedHandler()
    {
        this.currentState = WindowState.Closed;

        // The window is removed from the stack before the subclass hook runs.
        this.WindowStack.RemoveWindowFromStack(this);

        this.OnClosedEvent();


        // The chat bar is updated only after GameInitializer reports that it is initialized.
        if (GameInitializer.IsInitialized)
        {
            MainTopPanel.Instance.ChatBar.OnMessageListChanged(); // 대화 말풍선 
        }
    }

	public void OnButtonClicked_Base_Close()
	{
		// Closes the top window of the MainUiConnector stack, which is not necessarily this one.
		MainUiConnector.Instance.WindowStack.CloseTopWindow();
    }

	public enum WindowState
	{
		Opening,
		Open,
		Closing,
		/// <summary>
		/// No method here sets this value.
		/// </summary>
		ClosingForced,
		Closed,
	}
}
