/*
 * Describes one notice for a build type: id, title id, notice type, event and collaboration types,
 * sort number, and title, deco and main image names.
 */
using System;
using Inn.Network.API.Definitions.Types;

namespace Inn.Network.API.Definitions.Spec
{
	public class NoticeSpec
	{
		public BuildType BuildType;
		public int UniqueID;
		public string UiTitleNameID;
		public NoticeType Type;
		public LimitedEventType EventType;
		public CollaborationType CollaborationType;
		public int SortNumber;
		public string TitleSpriteName;
		public string DecoTextureName;
		public string MainTextureName;
	}
}
