/*
 * Looks up Facebook invite reward specs through an injected spec loader: CurrRewardSpec asks the
 * loader for the full list on each call and returns the first spec whose InviteCount equals the
 * argument, or the default value when none matches.
 */
using System.Collections.Generic;
using Inn.Base.Common.Constant;
using Inn.Base.Common.Spec;
using Inn.Network.API.Definitions.Spec;

/// <summary>
/// 페이스북 초대 보상 스펙 매니저
/// </summary>
public class FacebookInviteRewardSpecManager
{
	private ISpecLoader<FacebookInviteRewardSpec> specManager;
	public FacebookInviteRewardSpecManager(ISpecLoader<FacebookInviteRewardSpec> manager)
	{
		this.specManager = manager;
	}

	public FacebookInviteRewardSpec CurrRewardSpec(int inviteCount)
	{
		return AllSpecs.Find(x => x.InviteCount == inviteCount);
	}

	public List<FacebookInviteRewardSpec> AllSpecs
	{
		get { return specManager.GetAllSpecList(); }
	}
}
