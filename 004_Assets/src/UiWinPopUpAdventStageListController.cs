/*
 * Fills a list view with the stages the player has opened, wrapping each spec in the list item's
 * data type. HasContents reports whether at least one stage passed the opened check.
 */
using System.Collections.Generic;
using UnityEngine;
using Inn.Network.API.Definitions.Spec.Battle.Stage;
using Inn.Network.API.Definitions.Spec;

public class UiWinPopUpAdventStageListController : MonoBehaviour
{
    public AdvenceListContent ListContents;

    public bool HasContents { get; private set; }

    public void AddListContents(List<StageSpec> specList)
    {
        // HasContents is reset on each call, so it reflects only the latest list. An empty input
        // leaves it false and sets an empty list.
        HasContents = false;
        var dataList = new List<object>();
        for (int i = 0; i < specList.Count; ++i)
        {
            if (!GameInstance.Instance.StageClearInfoManager.IsOpened(specList[i]))
            {
                continue;
            }

            var data = new UiWinPopUpAdventStageListItem.Data();
            // A stage that is not an AdventDungeonStageSpec becomes a null StageSpec here but is
            // still added.
            data.StageSpec = specList[i] as AdventDungeonStageSpec;

            dataList.Add(data);

            HasContents = true;
        }

        ListContents.SetData(dataList);
    }

    public void Clear()
    {
        ListContents.SetData(null);
    }

}
