/*
 * Keeps a count between a minimum and a maximum, stepped by plus and minus buttons, and shows each
 * button's disabled sprite at its limit. Init sets the range, clamps the starting count and stores
 * an optional callback without calling it. Refresh resets the range and count the same way but
 * keeps the callback and calls it. A button click calls the callback only when it actually changes
 * the count.
 */
using System;
using UnityEngine;

public class ValueSelector : MonoBehaviour
{
    public UISprite PlusButtonSprite;
    public UISprite MinusButtonSprite;

    private event Action<int> OnCountChanged;
    public int CurrentCount { get; private set; }
    
    private int _minCount;
    private int _maxCount;

    public void Init(int minCount, int maxCount, int currentCount, Action<int> onCountChanged = null)
    {
        _minCount = minCount;
        _maxCount = maxCount;
        
        // Clamps into range: with 1 to 10, a 0 becomes 1 and a 15 becomes 10.
        if (currentCount < minCount)
        {
            CurrentCount = minCount;
        }
        else if (currentCount > maxCount)
        {
            CurrentCount = maxCount;
        }
        else
        {
            CurrentCount = currentCount;
        }

        RefreshPlusMinusButtons();
        // Init does not report its starting count; only Refresh and button clicks call the
        // callback.
        OnCountChanged = onCountChanged;
    }

    public void Refresh(int minCount, int maxCount, int currentCount)
    {
        _minCount = minCount;
        _maxCount = maxCount;
        
        if (currentCount < minCount)
        {
            CurrentCount = minCount;
        }
        else if (currentCount > maxCount)
        {
            CurrentCount = maxCount;
        }
        else
        {
            CurrentCount = currentCount;
        }

        RefreshPlusMinusButtons();
        
        // Called even when the clamped count equals the previous one.
        if (OnCountChanged != null)
        {
            OnCountChanged(CurrentCount);
        }
    }

    public void OnPlusButtonClicked()
    {
        if (CurrentCount < _maxCount)
        {
            CurrentCount++;
            RefreshPlusMinusButtons();

            if (OnCountChanged != null)
            {
                OnCountChanged(CurrentCount);
            }
        }
    }

    public void OnMinusButtonClicked()
    {
        if (CurrentCount > _minCount)
        {
            CurrentCount--;
            RefreshPlusMinusButtons();

            if (OnCountChanged != null)
            {
                OnCountChanged(CurrentCount);
            }
        }
    }

    private void RefreshPlusMinusButtons()
    {
        // Using <= and >= also disables a button when the count sits on or past a limit; when min
        // equals max, both buttons are disabled.
        if (CurrentCount <= _minCount)
        {
            ButtonSpriteProcedure.SetSubtractionButtonDisableSprite(MinusButtonSprite);
        }
        else
        {
            ButtonSpriteProcedure.SetSubtractionButtonSprite(MinusButtonSprite);
        }

        if (CurrentCount >= _maxCount)
        {
            ButtonSpriteProcedure.SetTopbarBuyButtonDisableSprite(PlusButtonSprite);
        }
        else
        {
            ButtonSpriteProcedure.SetTopbarBuyButtonSprite(PlusButtonSprite);
        }
    }
    
}
