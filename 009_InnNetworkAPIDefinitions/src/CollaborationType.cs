/*
 * Lists the collaboration themes; None is zero, so an unset value reads as None.
 */
using Inn.Network.API.Definitions.Types;

//콜라보 타입
public enum CollaborationType
{
	None,
	Kaiji,
	Tsugumomo,
	Summer,
	Halloween,
}
