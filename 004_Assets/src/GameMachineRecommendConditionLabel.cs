/*
 * Sets a label's text to the guest condition recommended for one game machine. It reads the
 * player's stored condition number for that machine and uses it to pick an entry from the shared
 * arcade guest condition spec array. It then branches on the entry's condition type, and on that
 * type's field (personality, hero grade, gender or class), to choose a fixed text constant. When
 * the type or the value matches no case, the label keeps whatever text it already had.
 */
using Inn.Network.API.Definitions.ItemGen;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Spec.Arcade;
using Inn.Network.API.Definitions.Types;

public class GameMachineRecommendConditionLabel
{
    /// <summary>
    /// Writes into the label the caller passes in rather than returning a string. gameMachineIndex
    /// must be a valid position in the account's recommend condition index list.
    /// </summary>
    public static void RecommendConditionLabelSet(int gameMachineIndex, UILabel recommendConditionLabel)
    {
        int conditionIndex = GameInstance.Instance.PlayerData.AccountData.GameMachineRecommendConditionIndexList[gameMachineIndex];
        // Stored condition numbers are one-based while the spec array is zero-based: a stored 3
        // reads element 2. A stored 0 gives -1, which the array lookup below rejects with an
        // IndexOutOfRangeException.
        int arrayIndex = conditionIndex - 1;

        // The spec array is the same for every machine; only the stored condition number differs
        // per machine.
        ArcadeGuestConditionSpec[] arcadeGuestConditionSpecArray = GameInstance.Instance.ArcadeGuestConditionSpec.ArcadeGuestConditionSpecArray;
        ArcadeGuestConditionSpec arcadeGuestConditionSpec = arcadeGuestConditionSpecArray[arrayIndex];

        if (arcadeGuestConditionSpec.ConditionType == ConditionType.SpecificPersonality)
        {
            // Personality is matched as an exact, case-sensitive string. Any other spelling writes
            // nothing, so text set by an earlier call stays visible.
            switch (arcadeGuestConditionSpec.Personality)
            {
                case "Bourgeoisie":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality1;
                    break;
                case "Default":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality2;
                    break;
                case "Brave":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality3;
                    break;
                case "Naive":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality4;
                    break;
                case "Cool":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality5;
                    break;
                case "Arrogant":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality6;
                    break;
                case "Shy":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality7;
                    break;
                case "Quixote":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality8;
                    break;
                case "Matchstick":
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Personality9;
                    break;
            }
        }
        else if (arcadeGuestConditionSpec.ConditionType == ConditionType.SpecificHeroGrade)
        {
            // The five grades map in order from Common to Special onto the Grade1 to Grade5 texts.
            // A grade outside these five leaves the label unchanged.
            switch (arcadeGuestConditionSpec.HeroGrade)
            {
                case HeroGrade.Common:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Grade1;
                    break;
                case HeroGrade.Rare:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Grade2;
                    break;
                case HeroGrade.Unique:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Grade3;
                    break;
                case HeroGrade.Epic:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Grade4;
                    break;
                case HeroGrade.Special:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Grade5;
                    break;
            }
        }
        // Sex
        else if (arcadeGuestConditionSpec.ConditionType == ConditionType.SpecificGender)
        {
            // Only Male and Female set text; any other gender value writes nothing.
            switch (arcadeGuestConditionSpec.GenderType)
            {
                case Inn.Network.API.Definitions.Spec.GenderType.Male:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Male;
                    break;
                case Inn.Network.API.Definitions.Spec.GenderType.Female:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Female;
                    break;
            }
        }
        // Class
        else if (arcadeGuestConditionSpec.ConditionType == ConditionType.SpecificClass)
        {
            // This is the last branch, so a condition type other than the four handled here leaves
            // the label untouched.
            switch (arcadeGuestConditionSpec.ClassType)
            {
                case ClassType.Tanker:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Tanker;
                    break;
                case ClassType.Supporter:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Supporter;
                    break;
                case ClassType.Magician:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Magician;
                    break;
                case ClassType.Dealer:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Dealer;
                    break;
                case ClassType.Archer:
                    recommendConditionLabel.text = ConstString.UI_GameRoom_GuestCondition_Archer;
                    break;
            }
        }
    }
}
