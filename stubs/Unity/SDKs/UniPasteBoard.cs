// Stand-in for UniCommon.UniPasteBoard: the device clipboard, kept in memory for the run.
namespace UniCommon
{
	public static class UniPasteBoard
	{
		static string clipBoard = string.Empty;

		public static void SetClipBoardString(string text)
		{
			clipBoard = text;
		}

		public static string GetClipBoardString()
		{
			return clipBoard;
		}
	}
}
