/*
 * Debug tool that looks for HeroActor objects in the scene every frame and takes one as its target
 * only when exactly one is found. A new target gets a placeholder LevelData marked as rendered and
 * visible to the main camera, and the names of the clips on its Animation are cached. OnGUI then
 * shows a centered red warning when zero or several actors are found. Otherwise it shows a
 * scrolling column of buttons, one per cached clip, each playing that clip on the target. The
 * cache is rebuilt only when the single actor found differs from the current target.
 */
using System.Collections.Generic;
using UnityEngine;

public class CharacaterAnimationControl : MonoBehaviour
{
	private HeroActor TargetHeroActor; 
	private int SetCount;
    private List<string> AnimationNames = new List<string>();
	private Vector2 ScrollPosition = Vector2.zero;

	private void Update()
	{
        // Scans the whole scene every frame; SetCount keeps the result so OnGUI can pick which
        // warning text to show.
        Object[] foundedActors = FindObjectsOfType(typeof(HeroActor));
        SetCount = foundedActors.Length;
        if (SetCount == 1)
        {
			HeroActor heroActor = foundedActors[0] as HeroActor;
            // Same actor as last frame, so the setup is skipped and the level and clip list are
            // not rebuilt every frame.
            if (heroActor == TargetHeroActor)
                return;
            
            TargetHeroActor = heroActor;
            SetFakeLevel(TargetHeroActor);
            SetAnimationList(TargetHeroActor);
		}
		else
		{
			// Clearing the target on zero or many actors means that a later single actor, even the
			// same one, is set up again.
			TargetHeroActor = null;
		}
	}

	private void SetFakeLevel(HeroActor heroActor)
	{
		heroActor.SetContainingLevel(new LevelData());
		heroActor.ContainingLevel.Status.SetIsLevelRendered(true);
		heroActor.ContainingLevel.Status.SetIsMainCamVisible(true);
    }

    private void SetAnimationList(HeroActor heroActor)
    {
        AnimationNames.Clear();
        
        var actorAnimation = heroActor.GetComponent<Animation>();
        // enumerate clips
        foreach (AnimationState stateAnim in actorAnimation)
        {
            AnimationNames.Add(stateAnim.name);
        }
    }

	private void OnGUI()
	{
		if(TargetHeroActor == null)
		{
			int centerX = (Screen.width / 2);
			int centerY = (Screen.height / 2);

            int width = 800;
            int height = 200;

            if (SetCount == 0)
            {
                // Character 없음.
                GUI.Box(new Rect(centerX - width/2, centerY - height/2, width, height), "캐릭터 넣으삼!", WrongCharacterCountStyle());
            }
            else
            {
                GUI.Box(new Rect(centerX - width/2, centerY - height/2, width, height), "캐릭터 하나만 넣으삼!", WrongCharacterCountStyle());
            } 
		}
        else
        {
            ShowAnimationButtons();
        }
	}

    private GUIStyle WrongCharacterCountStyle()
    {
        GUIStyle style = new GUIStyle
        {
            alignment = TextAnchor.MiddleCenter,
            fontSize = 50,
            normal = { textColor = Color.red }
        };

        return style;
    }

    private void ShowAnimationButtons()
    {
        int width = 200;
        int height = 30;
        int i = 0;
        
        int heightMargin = 4;

        // The content height is the clip count times 34, e.g. 10 clips give 340 pixels, so the
        // view scrolls once that exceeds the screen height.
        ScrollPosition = GUI.BeginScrollView(new Rect(0, 0, width, Screen.height), ScrollPosition, new Rect(0, 0, width, AnimationNames.Count * (height + heightMargin)));

        foreach (string aniName in AnimationNames)
        {
            if (GUI.Button(new Rect(0, (height + heightMargin) * i, width, height), aniName))
            {
                PlayAnimation(aniName);
            }
            ++i;
        }
        
        GUI.EndScrollView();
    }

    private void PlayAnimation(string aniName)
    {
        Animation actorAnimation = TargetHeroActor.GetComponent<Animation>();
        actorAnimation.Play(aniName);
    }
}
