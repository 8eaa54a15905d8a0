namespace ENUM
{
	public enum ZOrder  //z order
	{
		/// <summary>
		/// Miner takes 1 implicitly. Tunnel jumps to 10, which leaves a gap for layers in between.
		/// </summary>
		Drill = 0,
		Miner,
		Tunnel = 10,
	}
	public enum DrillId  //PS. 드릴은 ID값이 1부터
	{
		/// <summary>
		/// The value 0 means no item, so real ids start at 1.
		/// </summary>
		none = 0,
		BasicDrill,	//기본드릴 = 1
		CopperDrill,
		SilverDrill,
		PlatinumDrill,
		TriPlatinumDrill,
		SpikeDrill,
		BarbaricDrill,
		MonsterDrill,
		SiftingDrill,
		SmashingDrill,
		SmashingDrill2,
		BuzzilDrill,
		BuzzilDrill2,
		SwordDrill_swear,
		SwordDrill_earth,
		SwordDrill_time,
		SwordDrill_darknight,
		SwordDrill_bright,
		/// <summary>
		/// Last is one past the final id, so it equals the item count plus one. For DrillId it is
		/// 19.
		/// </summary>
		Last
	}
	public enum MinerId	//PS. 광부는 ID값이 1부터
	{
		none = 0,
		BasicMiner,	//기본광부 = 1, 채굴기
		Shovel,		//삽
		GoldenHammer,//금망치
		Drill,		//드릴
		GreyDrill,	//회색드릴
		SmallExcavator,//소형엑스카베이터
		LagerExcavator,//대형엑스카베이터
		SuperMiner,	//슈퍼마이너
		Cyborg,		//싸이보그
		Alien,		//외계인
		Demon,
		Last
	}
	public enum MineralId	//PS. 광구는 ID값이 1부터
	{
		none = 0,
		Coal,	//코울 = 1
		Copper,//구리
		Silver,	//은
		Gold,		//금
		Platinum,//백금
		Diamond,	//다이아몬드
		Coltan,
		Painite,//페이나이트
		BlackOpal,
		RedDiamond,
		Obsidian,//흑요석
		Californium,//칼리포눔
		Uranium238,//우라늄 238
		Uranium235,//우라늄 235
		Uranium234,//우라늄 234
		Plutonium1,//플루토늄 1
		Plutonium2,//플루토늄 2
		Plutonium3,//플루토늄 3
		Polonium1,//폴로늄 1
		Polonium2,//폴로늄 2
		Polonium3,//폴로늄 3
		Einsteinium1,//아인슈타늄 1
		Einsteinium2,//아인슈타늄 2
		Einsteinium3,//아인슈타늄 3
		Viberanum,//바이브라늄
		Unobtainium,//언옵타늄 = 26
		/// <summary>
		/// Unobtainium is 26, so Last is 27.
		/// </summary>
		Last
	}
	public enum EngineId	//PS. 엔진은 ID값이 1부터
	{
		none = 0,
		BasicEngine,	//기본엔진 = 1
		SteamEngine,
		TwoCylinderEngine,
		FourCylinderEngine,
		SixCylinderEngine,
		BasicNuclearEngine,
		IntermediateNuclearEngine,
		AdvancedNuclearEngine,
		FusionEngine,
		DrillKingEngine,//드릴킹엔진
		DrillLordEngine,//드릴로드엔진
		BuzzilEngine2,
		SwordEngine_swear,
		SwordEngine_earth,
		SwordEngine_time,
		SwordEngine_darknight,
		SwordEngine_bright,
		Last
	}
	public enum UFO_Stuff	//우주선
	{
		/// <summary>
		/// This enum has no none entry. It starts at 0, so Last (8) equals the number of items.
		/// </summary>
		Amplifier = 0,
		Timemachine,					//타임머신
		MineralChanger,//미네랄체인저
		ChestDetector,//상자감지기
		MoneyCollector,//머니콜렉터
		AmplifierOfDrillBoundary,//드릴경계확대기
		TradeLicense,       //미네랄거래권
		ArtificialIntelligence,//인공지능
		Last
	}
	public enum FanId //송풍기
	{
		none = 0,
		BasicFan,
		DoubleFan,
		TripleFan,
		QuadFan,
		PartitionedFan,
		Fan6,
		Fan7,
		Fan8,
		Fan9,
		Fan10,
		Fan11,
		BuzzilFan,
		BuzzilFan2,
		SwordFan_swear,
		SwordFan_earth,
		SwordFan_time,
		SwordFan_darknight,
		SwordFan_bright,
		Last
	}
	public enum CargoId
	{
		none = 0,
		BOX_SMALL,
		BOX_BASIC,
		BOX_LARGE,
		BOX_PRO,
		BOX_ADVANCED,
		BOX_MEGA,
		BOX_EXTREME,
		BOX_TERERA,
		BOX_PETA,
		BOX_EXA,
		BOX_ZETTA,
		Last
	}
	public enum StateOfPurchase
	{
		/// <summary>
		/// The states run in order: Lock 0, Unlock 1, Have 2.
		/// </summary>
		Lock = 0,
		Unlock,
		Have
	}
}
