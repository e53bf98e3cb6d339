/*
 * Shows a level-up sprite that shrinks from four times its size to normal over 0.5 seconds. When
 * there is no level-up it hides the sprite, and Awake hides it at start.
 */
using Holoville.HOTween;
using UnityEngine;
using System.Collections;

public class UiLevelUpSpriteAnimator : MonoBehaviour
{
    public UISprite LevelUpSprite;

    void Awake()
    {
        LevelUpSprite.gameObject.SetActive(false);
    }

    public void StartAnimation(bool isLevelUp)
    {
        if (isLevelUp)
        {
            gameObject.SetActive(true);
            LevelUpSprite.gameObject.SetActive(true);
            StartCoroutine(LevelUpSpriteCoroutine());
        }
        else
        {
            Hide();
        }
    }

    public void Hide()
    {
        LevelUpSprite.gameObject.SetActive(false);
    }

    IEnumerator LevelUpSpriteCoroutine()
    {
        LevelUpSprite.transform.localScale = new Vector3(4f, 4f, 1);

        HOTween.To(
            LevelUpSprite.transform,
            0.5f,
            new TweenParms()
            .Prop("localScale", Vector3.one));

        // HOTween drives the shrink on its own, so the coroutine ends after a single frame.
        yield return 0;
    }
}
