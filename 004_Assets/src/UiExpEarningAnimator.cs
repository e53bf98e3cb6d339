/*
 * Counts an experience label up from 0 to the gained amount, one step every 0.08 seconds, after
 * showing the background and the label. StartAnimation ignores a missing label or a non-positive
 * amount, and activates this object so the coroutine can run. Hide clears the text and hides the
 * background.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class UiExpEarningAnimator : MonoBehaviour
{
    public UISprite BackgroundSprite;
    public UILabel TargetLabel;
    public void StartAnimation(int expGained)
    {
        if (TargetLabel == null)
        {
            return;
        }

        if (expGained <= 0)
        {
            return;
        }

        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        StartCoroutine(ExpUpdatingCoroutine(expGained));
    }

    public void Hide()
    {
        if (BackgroundSprite != null)
        {
            BackgroundSprite.gameObject.SetActive(false);
        }

        TargetLabel.text = string.Empty;
    }

    private IEnumerator ExpUpdatingCoroutine(int expGained)
    {
        if (BackgroundSprite != null)
        {
            if (!BackgroundSprite.gameObject.activeSelf)
            {
                BackgroundSprite.gameObject.SetActive(true);
            }
        }

        if (!TargetLabel.gameObject.activeSelf)
        {
            TargetLabel.gameObject.SetActive(true);
        }

        var lastUpdatedValue = 0;
        TargetLabel.text = "0";
        while (lastUpdatedValue < expGained)
        {
            int increments = 0;

            var diff = expGained - lastUpdatedValue;
            // The step is the largest of 10000, 1000, 100, 10, 5 or 1 that the remaining gap
            // strictly exceeds, so it never passes the target. For example, 2350 goes 1000, 2000,
            // then +100 to 2300, +10 to 2340, +5 to 2345, then +1 five times.
            if (diff > 10000)
            {
                increments = 10000;
            }
            else if (diff > 1000)
            {
                increments = 1000;
            }
            else if (diff > 100)
            {
                increments = 100;
            }
            else if (diff > 10)
            {
                increments = 10;
            }
            else if (diff > 5)
            {
                increments = 5;
            }
            else
            {
                increments = 1;
            }


            lastUpdatedValue += increments;
            TargetLabel.text = string.Format("Exp +{0}", lastUpdatedValue);
            yield return new WaitForSeconds(0.08f);
        }
    }
}
