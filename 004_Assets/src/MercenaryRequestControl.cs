/*
 * Fills one mercenary request panel from a MercenaryBrokerSpec and opens the detail or trade
 * windows for it. Init must run first: it stores the spec that every button handler later passes
 * on, sets the title and client name from the broker language table, and chooses how the clear
 * condition is shown. The isAlways flag picks a single fixed condition line for the always-on
 * request, while other requests show a grade plus up to two extra conditions. Init also shows or
 * hides the main quest notification icon.
 */
using UnityEngine;

using Inn.Client.Network;
using Inn.Network.API.Definitions;
using Inn.Network.API.Definitions.Spec;

public class MercenaryRequestControl : MonoBehaviour
{
    public UILabel TitleLabel;
    public UILabel clientName;
    public UILabel ClearConditionTitleLabel;
    public GameObject ClearConditionSingle;
    public UILabel ClearConditionSingleLabel;
    public GameObject ClearConditionMultiple;
    public UILabel ClearConditionGradeLabel;
    public UILabel ClearConditionMultipleLabel;
    public UILabel ClearConditionHonorHero;
    public UILabel DetailViewButtonLabel;
    public UILabel VolunteerButtonLabel;
    public QuestNotiIconControl MainQuestNotiIcon;
    /// <summary>
    /// Kept from Init so the button handlers open windows for the same request; it stays null until
    /// Init runs.
    /// </summary>
    private Inn.Network.API.Definitions.Spec.MercenaryBrokerSpec spec;
    public void Init(Inn.Network.API.Definitions.Spec.MercenaryBrokerSpec spec, bool isAlways)
    {
        this.spec = spec;
        if (TitleLabel != null)
        {
            TitleLabel.text = GameInstance.Instance.MercenaryBrokerLang.FindByName(spec.UITitleName);
        }

        if(clientName != null)
        {
            clientName.text = GameInstance.Instance.MercenaryBrokerLang.FindByName(spec.UIClientName);
        }

        // The spec whose UniqueID is 1000 skips SetClearCondition and shows the multiple-condition
        // layout with empty grade and condition text and the honor hero label instead; every other
        // spec clears the honor hero label first, so a reused panel shows no leftover text.
        if(spec.UniqueID != 1000)
        {
            if (ClearConditionHonorHero != null)
            {
                ClearConditionHonorHero.text = string.Empty;
            }
            // 완료 조건
            SetClearCondition(isAlways);
        }
        else
        {
            ClearConditionTitleLabel.text = ConstString.UI_MercenaryBroker_ConditionTitle;
            ClearConditionSingle.SetActive(false);
            ClearConditionMultiple.SetActive(true);
            ClearConditionGradeLabel.text = string.Empty;

            ClearConditionMultipleLabel.text = string.Empty;

            ClearConditionHonorHero.text = ConstString.UI_MercenaryBroker_HonorHero;

        }


        if (DetailViewButtonLabel != null)
        {
            DetailViewButtonLabel.text = ConstString.UI_Trade_ShowDetailButtonText;
        }


        if (VolunteerButtonLabel != null)
        {
            VolunteerButtonLabel.text = ConstString.UI_ApplyForTradingButtonText;
        }


        // 메인 퀘스트 알리미
        if (MainQuestNotiIcon != null)
        {
            // The icon appears only when the main quest is waiting on a talk with the mercenary
            // broker.
            if (MainQuestNotifyIconChecker.NeedMainQuestNotification(PubRareRequestPlayType.Mercenary, PubRareRequestMissionType.TalkMercenaryBroker, string.Empty))
            {
                MainQuestNotiIcon.Show();
            }
            else
            {
                MainQuestNotiIcon.Hide();
            }
        }
    }

    private void SetClearCondition(bool isAlways)
    {
        if (isAlways)
        {
            SetSingleClearCondition();
        }
        else
        {
            SetMultipleClearConditions();
        }
    }

    private void SetSingleClearCondition()
    {
        ClearConditionSingle.SetActive(true);
        ClearConditionMultiple.SetActive(false);
        ClearConditionSingleLabel.text = ConstString.UI_MercenaryBroker_ConditionAlways;
    }

    private void SetMultipleClearConditions()
    {
        ClearConditionTitleLabel.text = ConstString.UI_MercenaryBroker_ConditionTitle;
        ClearConditionSingle.SetActive(false);
        ClearConditionMultiple.SetActive(true);

        ClearConditionMultipleLabel.gameObject.SetActive(false);
        // Grade is shown one-based, so a Grade value of 0 displays as 1.
        ClearConditionGradeLabel.text = ((int)spec.Grade + 1).ToString();

        // The extra label stays hidden unless Condition1 is set, and Condition2 is read only after
        // Condition1; with both set, the text becomes ", A, B" and is appended after the grade.
        if(spec.Condition1 != Inn.Network.API.Definitions.Types.MercenaryConditionType.None)
        {
            
            ClearConditionMultipleLabel.gameObject.SetActive(true);
            
            string condition1 = MercenaryConditionTypeProcedure.GetConditionString(spec.Condition1, spec.ConditionValue1);
            ClearConditionMultipleLabel.text = string.Format(", {0}", condition1);

            if (spec.Condition2 != Inn.Network.API.Definitions.Types.MercenaryConditionType.None)
            {
                string condition2 = MercenaryConditionTypeProcedure.GetConditionString(spec.Condition2, spec.ConditionValue2);
                ClearConditionMultipleLabel.text = string.Format(", {0}, {1}", condition1, condition2);
            }
        }
    }
    public void OnDetailViewButtonClicked()
    {
        UiWinMercenaryTradeDetail.Create(spec);
    }

    public void OnVolunteerButtonClicked()
    {
        UiWinMercenaryTrade.Create(spec, null);        
    }

    public void OnButtonClicked_OnVolunteerButtonForTutorial(HeroData tutoHero)
    {
        // Works like the volunteer button but hands a tutorial hero to the trade window.
        UiWinMercenaryTrade.Create(spec, tutoHero);
    }
}
