/*
 * Declares the cash shop enumerations: which shop a product sits in, the product kind, package
 * contents and package kinds, renewal intervals, bonus gacha kinds and popup kinds. None of them
 * carries behaviour. Their numbers are what get stored or sent, so inserting a member before an
 * implicitly numbered one shifts every value after it.
 */
using System.Text;
using Inn.Network.API.Definitions.Spec;
using Inn.Network.API.Definitions.Types;

public enum CashShopType
{
	GachaShop,
	GemShop,
	GoldShop,
	DailyShop,
	PackageShop,
	CollborationShop,
	ArenaTicketShop,
	RecommendShop,
}

public enum CashShopProductType
{
	Gem,
	Gold,
	HeroGacha,
	EquipGacha,
	Package,
	CollaboPaidHeroGacha,
	CollaboHeroGacha,
	CollaboPaidEquipGacha,
	CollaboEquipGacha,
	RelicGacha,
	ArenaTicket,
	HonorArenaTicket,
};

// package shop 내에서 팔 상품
public enum CashShopPackageProductType
{
	Invalid,
	Gem = 1,
	Gold = 2,   
	Equipment = 3,
	Hero = 4,
	HonorHero = 5,      // 명예의 전당
	DealerStone = 6,
	TankerStone = 7,
	SupporterStone = 8,
	ArcherStone = 9,
	MagicianStone = 10,
	Weapon = 11,		// 필요없는 데이터이나 clientl에 남겨놓고있음
	Armor = 12,			// 필요없는 데이터이나 clientl에 남겨놓고있음
	Accessory = 13,		// 필요없는 데이터이나 clientl에 남겨놓고있음
	Catalyst = 14,
	Stamina = 15,
	ClearTicket = 16,
	Rune = 17,
	FreeGem = 18,
	FreeGold = 19,
	/// <summary>
	/// This member has no explicit value, so it takes 20, one above FreeGold.
	/// </summary>
	TranscendStone,
}

public enum CashShopPackageType
{
	// 월간 이용권 패키지
	MonthlyPackage = 0,

	// 초월 패키지
	TranscendPackage = 1,

	// 성장 패키지
	GrowthPackage = 2,

	// 촉매 패키지
	CatalystPackage = 3,

	// 입장권 패키지
	TicketPackage = 4,


	/// <summary>
	/// Numbering continues from TicketPackage = 4, so this member is 5 and the regional members run
	/// on to MonthlyStaminaPackage_NOX = 15.
	/// </summary>
	GrowthPackage_HK,
	GrowthPackage1_HK,
	GrowthPackage2_HK,
	GrowthPackage3_HK,

	GrowthPackage1_JPN,
	GrowthPackage2_JPN,

	StarterPackage_NA,
	MonthlyPackage_NA,

	WeeklyPackage_NA,
	DungeonMasterPackage_NA,

	MonthlyStaminaPackage_NOX,
}

public enum CashShopPackageIntervalType
{
	None = 0,
	Day = 1,
	Week = 2,
	Month = 3,
	Year = 4,
	Limited = 5,
}

public enum CashShopBonusType
{
	HeroBonusGacha = 0,
	EquipBonusGacha = 1,
	CollaboHeroBonusGacha = 2,
	CollaboPaidHeroBonusGacha = 3,
	CollaboEquipBonusGacha = 4,
	CollaboPaidEquipBonusGacha = 5,
	/// <summary>
	/// RelicBonusGacha is 6 and None is 7, so None is not the zero default;
	/// default(CashShopBonusType) is HeroBonusGacha.
	/// </summary>
	RelicBonusGacha,
	None
}

public enum CashShopPopupType
{
	Invalid,
	Starter,
	Weekly,
	Monthly,
	DungeonMaster,
}
