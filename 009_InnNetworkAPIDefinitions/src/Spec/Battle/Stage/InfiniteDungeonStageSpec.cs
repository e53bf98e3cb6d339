/*
 * Adds only display strings to StageSpec: a title, a description, a main image and an icon, with
 * no reward fields.
 */
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec.Battle.Stage
{
    public class InfiniteDungeonStageSpec:StageSpec
    {
        public string UiTitleNameId;
        public string UiStageDescription;
	    public string UiStageMainImage;
	    public string UiStageMainIcon;
	
    }
}
