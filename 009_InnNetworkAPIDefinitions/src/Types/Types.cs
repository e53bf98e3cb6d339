namespace Inn.Network.API.Definitions.Types
{
	public enum FloorBonusType
	{
		PeddlerBuyPrice,
		ExploreItemEvent,
		MercenaryBrokerReward,
		ItemModificationMaxOption,
		HeroEvolutionPassiveSkillGainValue,
	}

	// Level Feature 타입 (Feature 그룹이 되는 단위)
	public enum LevelFeatureType
	{
		Door,		// Exit to Inn
		Sit,		// Sit
		Portal,		// Portal to Floor, Exploration, Scenario.
		SleepL,		// LeftDown
		SleepR,		// RightDown 

		GenuineFusion,
		Fusion,
		FusionL,
		FusionR,

		/// <summary>
		/// COUNT equals the number of real feature types, 9, and serves as a loop bound or array
		/// size, so insert new features before it.
		/// </summary>
		COUNT,
	}

	public enum HeroSortingType
	{
		Grade,				// 히어로 등급
		Honor,
		EvolutionLevel,		// 히어로 진화단계
		Reinforcement,		// 히어로 강화 수치
		Level,				// 히어로 레벨
		HeroName,			// 히어로 이름
		Class,				// 클래스
		PhysicalAtk,		// 물리 공격 수치
		MagicalAtk,			// 마법 공격 수치
		PhysicalAC,			// 물리 방어 수치
		MagicalAC,			// 마법 방어 수치
		HP,					// HP 수치
		MasteryAlchemy,		// 연금술 마스터리
		MasteryBlacksmith,	// 대장간 마스터리
		MasteryCook,		// 조리 마스터리
		MasteryBuild,		// 건축 마스터리
		MasteryExploration,	// 탐색 마스터리
		ActionType,			// 행동: 대기, 탐색가기, 파견가기, 수련, 일꾼
        /// <summary>
        /// This line is indented with spaces while the rest of the file uses tabs.
        /// </summary>
        IsLocked,           // 잠금 유무
		/// <summary>
		/// Invalid sits after the real sort keys, so its integer value changes whenever a key is
		/// appended before it.
		/// </summary>
		Invalid,
	}


	public enum EquipSortingType
	{
		Grade,				// 장비 등급
		Honor,
		Reinforcement,		// 장비 강화 수치	
		PhysicalAtk,		// 물리 공격 수치
		MagicalAtk,			// 마법 공격 수치
		PhysicalAC,			// 물리 방어 수치
		MagicalAC,			// 마법 방어 수치
		HP,					// HP 수치
		Critical,			// 치명타 확률
		Accuracy,			// 정확 확률
		Evade,				// 회피 확률
		Type,				// 무기 방어구 액세사리 순으로 정렬
		Quest,				// 퀘스트용 아이템
		CriticalDmg,		// 치명타 피해량
		Atk_Multiply,		// 공격력 증가
		HP_Multiply,		// 생명력 증가
		AC_Multiply,		// 방어력 증가
		CriticalDmg_Addition, // 치명타 피해 증가
		Invalid,
	}

	/// <summary>
	/// None is 5, so an array sized to the masteries needs 5 slots and None must not be used as an
	/// index.
	/// </summary>
	public enum HeroMasteryType
	{
		Alchemy,    //0
		Blacksmith, //1
		Cook,       //2
		Build,      //3
		Exploration,//4
		None,       //5
		NONE = None,
	}

	public enum InventoryType
	{
		Hero,
		Equipment,
		Miscellaneous,
	}
	
	/// <summary>
	/// The values match AttributeType from 0 to 5.
	/// </summary>
	public enum DungeonAttributeType
	{
		None,
		Fire,		// 화염
		Water,		// 물
		Tree,		// 대지
		Dark,		// 암흑
		Light		// 신성
	}
	
	public enum ActorSize
	{
		Small,  //0
		Medium, //1
		Large,  //2
		Huge    //3
	}

	/// <summary>
	/// COUNT is 9, the number of real grades, and Random and Invalid come after it, so loops that
	/// stop at COUNT skip both.
	/// </summary>
	public enum HeroGrade
	{
		Grade1,	//0
		Grade2,	//1
		Grade3,	//2
		Grade4,	//3
		Grade5,	//4
		Grade6,	//5
		Grade7,	//6
		Grade8,	//7
		Grade9,	//8

		COUNT,
		Random,
		Invalid
	}

	public enum ActorAttackType
	{
		None,
		Melee,
		Ranged
	}
	
	public enum ActorType
	{
		Hero,
		Monster,
		NPC,
		None,
	}

	public enum ActorFoeType
	{
		Friend,
		Enemy,
		NPC,
		Citizen,
		Noblesse,
		User,
		DeliveryMan,
		QuestHero
	};

	public enum HeroEffectSoundType
	{
		WALK_L_01,
		WALK_R_01,
		RUN_L_01,
		RUN_R_01,
		SIT_01,
		STAND_R_01,
		STAND_L_01,
		DOWN,
		SKILL_BASE
	}

	public enum LevelEffectSoundType
	{
		NONE_YET,
		COUNT,
	}

    public enum LevelActorGroupType
    {
        Inn,
        FloorDungeon,
        LargeDungeon
    }


    /// <summary>
    /// Values are implicit, and NewFloorTutorialNames and any stored data use them as keys, so add
    /// new types only at the end.
    /// </summary>
    public enum LevelType
	{
		Lobby,				// 마을(Waypoint)
		Pub,				// runtimedata에 따라 마스터, 메모보드
		Bedroom,
		DungeonGate,
		Blacksmith,
		InnOwnerRoom,		// 로비에서 본인여관 레벨에서만 있는 타입(선물, 해외마스터방문 등)
		Shop,
		Restaurant,
		TrainingRoom,
		GameRoom,
		FloorDungeon,
		ModuleDungeon,
		PvP,
		Decoration,			// 장식으로 사용하는 타입
		None,
	}

	public enum HeroType
	{
		Invalid,
		Physical,
		Magical
	}

	public enum HeroSizeType
	{
		None,
		Small,
		Medium,
		Large,
	}

	public enum ItemOptionType
	{
		Attack, //0
		Defence,//1
		Support //2
	}

	/// <summary>
	/// The numbers in the comments are the serialized values, and the groups from 0, 8, 13 and 22
	/// must stay contiguous.
	/// </summary>
	public enum ItemMainValueType
    {
		Attack,             //0
		Defence,            //1
		BlockChance,        //2
		EvadeChance,        //3
		MaxHP,              //4
		Regen,              //5
		CriticalRatio,      //6
		CriticalDamageRatio,//7

		BP,         //8
		CP,         //9
		UseSkill,   //10
		Stamina,	//11
		HeroExp,	//12

		PhysicalAtk,	//13
		PhysicalAC,		//14
		MagicalAtk,		//15
		MagicalAC,		//16
		Critical,		//17
		CriticalDmg,	//18
		Dodge,			//19
		Block,			//20
		HP,				//21

		Food,		//22
		Atk_Multiply,		//23
		HP_Multiply,		//24
		AC_Multiply,		//25
		CriticalDmg_Addition,//26
		Invalid,
	}

	/// <summary>
	/// Grade1 is 1 because Invalid holds 0, unlike HeroGrade, which starts at 0.
	/// </summary>
	public enum ItemInnerGrade
	{
		Invalid,
		Grade1,//1
		Grade2,
		Grade3,
		Grade4,
		Grade5,
		Grade6,
	}

	public enum HonorGachaType
	{
		HonorGacha_All,     //0
		HonorGacha_Grade1,  //1
		HonorGacha_Grade2,  //2
		HonorGacha_Grade3,  //3
		HonorGacha_Grade4,  //4
		HonorGacha_Grade5,  //5
	}

	public enum InfiniteGachaType
	{
		GoldMimicBox,   // 0
		SilverMimicBox, // 1
		WoodMimicBox,   // 2
	}

	public enum LanguageType
	{
		English,    //0
		Korean,     //1
		Chinese,    //2
		Japanese,   //3
		Indonesian, //4
		Spanish,    //5
		Portuguese, //6
		TraditionalChinese = Chinese,
		KOR = Korean,
	}

	public enum InterruptType
	{
		None,				// 로비에서 진행
		CallForDungeon,		// 던전에서 진행
		CallForBlacksmith,	// 대장간에서 진행
		CallForRestaurant,	// 식당에서 진행
		CallForTraining		// 수련장에서 진행
	}

	/// <summary>
	/// The roles are ordered by rank, so comparisons such as &gt;= ViceMaster rely on this order.
	/// </summary>
	public enum GuildMemberType
	{
		Invalid,
		Member,

		ViceMaster,
		Master,
	}

	public enum GuildFloorType
	{
		MemberManage,
		Warehouse,
		TrainingRoom,
		ExplorationManage,
		Cellar,

		/// <summary>
		/// MAX is the count of guild floors, 5.
		/// </summary>
		MAX,
	}

	public enum CouponType
	{
		Invalid,
		Global,
		Unique,
	}

	/// <summary>
	/// None comes last (20), so a default-valued field means Gold.
	/// </summary>
	public enum CostType
	{
		Gold,
		Gem,
		Mileage,
		Coupon,
		FreePurchase,
		Cash,
		Stamina,
		Equipment,
		Hero,
		Consumable,
		FriendshipPoint,
		Rune,
		InfiniteCoin,
		PaidGem,
		DungeonTicket,
		Medal,
		GuildPoint,
		GuildGem,
		GuildToken,
		Funtown,
		None,
	}

	public enum BuildType
	{
		Global,
		Japan,
		America,
		Taiwan,
		NOX,
		Max,
	}
}
