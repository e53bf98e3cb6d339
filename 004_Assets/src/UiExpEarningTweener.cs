/*
 * Pops a "+N EXP" label. It starts at four times its size and shrinks to normal over 0.5 seconds,
 * then rises 36 units while fading out over another 0.5 seconds. Awake stores the label's resting
 * position and hides the label; a non-positive amount only hides it.
 */
using Holoville.HOTween;
using UnityEngine;

public class UiExpEarningTweener : MonoBehaviour
{
    public UILabel ExpLabel;

    private const string LabelFormat = "+{0} EXP";

    /// <summary>
    /// Where the label starts each animation from.
    /// </summary>
    private Vector3 startPosition;

    private void Awake()
    {
        startPosition = ExpLabel.transform.localPosition;
        Hide();
    }

    public void StartAnimation(int exp)
    {
        if (exp > 0)
        {
            gameObject.SetActive(true);
            ExpLabel.gameObject.SetActive(true);
            ExpLabel.text = string.Format(LabelFormat, exp.ToString());
            BeginTween();
        }
        else
        {
            Hide();
        }
    }

    private void Hide()
    {
        ExpLabel.gameObject.SetActive(false);
    }

    private void BeginTween()
    {
        // An earlier animation left the label raised and faded out.
        ExpLabel.transform.localPosition = startPosition;
        ExpLabel.alpha = 1f;
        // Only x and y are enlarged; z stays at 1.
        ExpLabel.transform.localScale = new Vector3(4f, 4f, 1);

        HOTween.To(
            ExpLabel.transform,
            0.5f,
            new TweenParms()
            .Prop("localScale", Vector3.one)
            .OnComplete(() =>
                {
                    // The rise starts only after the shrink completes, so the two phases run one
                    // after the other.
                    MoveUp();
                }));

    }

    private void MoveUp()
    {
        var position = ExpLabel.transform.localPosition;

        // Moves up 36 units from the start position that BeginTween set.
        position.y += 36;

        // The move and the fade start together and both last 0.5 seconds.
        HOTween.To(
            ExpLabel.transform,
            0.5f,
            new TweenParms()
            .Prop("localPosition", position));


        HOTween.To(
            ExpLabel,
            0.5f,
            new TweenParms()
            .Prop("alpha", 0f));
    }
}
