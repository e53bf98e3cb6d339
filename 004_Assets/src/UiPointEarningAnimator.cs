/*
 * Animates a points label counting up in stepped increments; the text format and the delay between
 * steps can be set. The one-argument StartAnimation counts from 0 to the gain in the current
 * format. If the object is inactive in the hierarchy, where a coroutine cannot start, it writes
 * the final value at once. The two-argument form counts plain numbers from an original total to
 * the new total and does nothing when the object is inactive. Each start stops any count already
 * running, and GetValue reads the label back as an integer.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;

public class UiPointEarningAnimator : MonoBehaviour
{
    public UISprite BackgroundSprite;
    public UILabel TargetLabel;
    public const string PrintFormatGained = "+{0}";
    public const string PrintFormatLost = "-{0}";
    /// <summary>
    /// Used by SetValue(int) and by the count that starts from 0; the two-argument count ignores it
    /// and writes plain numbers.
    /// </summary>
    private string PrintFormat = PrintFormatGained;
    /// <summary>
    /// Seconds to wait between count steps.
    /// </summary>
    private float Duration = 0.08f;

    public void SetEmpty()
    {
        TargetLabel.text = string.Empty;
    }

    public void SetPrintFormat( string format )
    {
        PrintFormat = format;
    }

    public void SetDuration( float duration )
    {
        Duration = duration;
    }

    public void SetBaseSetting( string format, float duration )
    {
        SetPrintFormat(format);
        SetDuration(duration);
    }

    public void StartAnimation(int pointGained)
    {
        if (TargetLabel == null)
        {
            return;
        }

        if (pointGained <= 0)
        {
            // A zero or negative gain shows 0 in the current format, for example "+0", not the
            // negative number.
            SetValue(0);
            return;
        }

        if (gameObject.activeInHierarchy)
        {
            // A count still running stops, so it cannot write over the new one.
            StopAllCoroutines();
            StartCoroutine(PointUpdatingCoroutine(pointGained));
        }
        else
        {
            // Inactive here, so the final value is written directly instead of counted.
            SetValue(pointGained);
        }
    }

    private void SetValue(int point)
    {
        TargetLabel.text = string.Format(PrintFormat, point);
    }

    public void SetValue(string msg)
    {
        TargetLabel.text = msg;
    }

    public int GetValue()
    {
        try
        {
            // Only a leading sign is allowed, so "+120" gives 120 and "-120" gives -120. Empty
            // text or any other characters throw, and the result is 0.
            return int.Parse(TargetLabel.text, NumberStyles.AllowLeadingSign);
        }
        catch (Exception)
        {
            return 0;
        }
    }
    

    public void Hide()
    {
        if (BackgroundSprite != null)
        {
            BackgroundSprite.gameObject.SetActive(false);
        }

        TargetLabel.text = string.Empty;
        // Stopping the coroutines keeps a running count from refilling the label just cleared.
        StopAllCoroutines();
    }

    private IEnumerator PointUpdatingCoroutine(int pointGained)
    {
        if (BackgroundSprite != null)
        {
            if (!BackgroundSprite.gameObject.activeSelf)
            {
                BackgroundSprite.gameObject.SetActive(true);
            }
        }

        var lastUpdatedValue = 0;
        TargetLabel.text = "0";
        while (lastUpdatedValue < pointGained)
        {
            int increments = 0;

            // The step is the largest of 10000, 1000, 100, 10, 5 or 1 that the gap strictly
            // exceeds; for example, a gain of 17 shows 10, 15, 16, 17.
            var diff = pointGained - lastUpdatedValue;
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
            TargetLabel.text = string.Format(PrintFormat, lastUpdatedValue);
            yield return new WaitForSeconds(Duration);
        }
    }

    public void StartAnimation(long originalPoint, int pointGained)
    {
        if (TargetLabel == null)
        {
            return;
        }

        // Unlike the one-argument form, a non-positive gain or an inactive object leaves the label
        // untouched here.
        if (pointGained <= 0)
        {
            return;
        }

        if (gameObject.activeInHierarchy)
        {
            StopAllCoroutines();
            StartCoroutine(PointUpdatingCoroutine(originalPoint, pointGained));
        }
    }

    private IEnumerator PointUpdatingCoroutine(long originalPoint, int pointGained)
    {
        if (BackgroundSprite != null)
        {
            if (!BackgroundSprite.gameObject.activeSelf)
            {
                BackgroundSprite.gameObject.SetActive(true);
            }
        }

        var lastUpdatedValue = originalPoint;
        // Added as a long, so a large original total does not overflow the int range.
        var resultPoint = originalPoint + pointGained;
        TargetLabel.text = string.Format("{0}", lastUpdatedValue);
        while (lastUpdatedValue < resultPoint)
        {
            int increments = 0;

            // Same step rule, applied to the long gap. For example, 500 plus 1200 shows 500, 1500,
            // 1600, then +10 to 1690, +5 to 1695, then +1 to 1700.
            var diff = resultPoint - lastUpdatedValue;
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
            TargetLabel.text = string.Format("{0}", lastUpdatedValue);
            yield return new WaitForSeconds(Duration);
        }
        // Writes the total once more after the loop; it matches the last value shown, since the
        // steps never pass the target.
        TargetLabel.text = (originalPoint+pointGained).ToString();
    }
}
