/*
 * Mail actions numbered in order from 0, so Invalid is the default and the rest start at 1.
 */
namespace Inn.Network.API.Definitions.Types
{
	public enum MailActionTypes
	{
		Invalid,
		IssueMoney,
		IssueEquipmentItemAction,
		IssueMiscItemAction,
		IssueHeroAction,
		FriendRequest,
		TextMail,
		IssueMultipleItemAction
	}
}
