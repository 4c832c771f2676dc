/*
 * Copies the active language's display strings into string fields of Mgr_Language, one table
 * lookup per field, and adds a few thin wrappers and a registration hook. LoadLocalizedStrings
 * forwards to LoadLocalizedStrings2, which asks the LanguageManager singleton for each key and
 * stores the returned text in the field of the same name. RefreshTexts only rebinds UI references
 * through BindUiReferences, which in turn calls InitializeUiReferences; it performs no string
 * lookups of its own. RegisterInstance2 places this component on ServiceLocator.AudioService. The
 * string fields are state shared across the partial class, and they change only when the load
 * method runs again.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Mgr_Language : MonoBehaviour {
	
	#region 通用
	/// <summary>
	/// Fills every string field from the active language table. Each key comes from nameof, so the
	/// field's name is the table key: renaming a field silently changes the key it looks up, and
	/// the table must be renamed with it. Run this again after switching language, before any
	/// screen reads the fields. Until it has run, the fields hold string.Empty.
	/// </summary>
	private void LoadLocalizedStrings2(){
		// GetInstance is called again on every line rather than stored in a local, so each
		// assignment looks up the singleton separately. No assignment reads another field, so
		// their order matters only if a lookup throws: the method has no try/catch, so the
		// exception escapes, and every field after the failing line keeps whatever value it held
		// before. nameof here yields the plain text "Please".
		Please = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Please));
		// nameof returns only the simple identifier, so the key is "Input" whether the name
		// resolves to this class's member or to UnityEngine.Input. Inside the class the member
		// shadows the Unity type, and the string passed to the lookup is the same either way.
		Input = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Input));
		UserName = LanguageManager.GetInstance().GetShowTextQueryText(nameof(UserName));
		Password = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Password));
		CantEmpty = LanguageManager.GetInstance().GetShowTextQueryText(nameof(CantEmpty));
		Inconsistent = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Inconsistent));
		Request = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Request));
		Return = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Return));
		NickName = LanguageManager.GetInstance().GetShowTextQueryText(nameof(NickName));
		Confirm = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Confirm));
		Progress = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Progress));

		// Each key is the field's exact spelling and casing. For example, nameof(Civilian) passes
		// "Civilian", so the table needs an entry with exactly that text for this field to receive
		// a translation.
		Civilian = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Civilian));
		Seer = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Seer));
		Guard = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Guard));
		Vampire = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Vampire));
		// The key is "WolfMan" with a capital M, while the Wolfman_ keys loaded further down use a
		// lower-case m. The two spellings are therefore distinct strings passed to
		// GetShowTextQueryText, and the table has to carry each spelling as this code writes it.
		WolfMan = LanguageManager.GetInstance().GetShowTextQueryText(nameof(WolfMan));
		Dead = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Dead));

		// The short keys in this group also recur as parts of longer names. For example, "Idle"
		// here and "ResultIdle" and "Wolfman_Idle" below are three separate lookups, so each needs
		// its own table entry.
		Idle = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Idle));
		Prophesy = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Prophesy));
		Protect = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Protect));
		Bite = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Bite));
		Kill = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Kill));
		Curse = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Curse));
		Monitor = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Monitor));
		BeDead = LanguageManager.GetInstance().GetShowTextQueryText(nameof(BeDead));

		// The Result prefix is part of the key, so nameof(ResultIdle) passes "ResultIdle". It
		// shares no entry with the bare "Idle" loaded above, and renaming one field leaves the
		// other's key untouched.
		ResultIdle = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultIdle));
		ResultCursed = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultCursed));
		ResultWolfMan = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultWolfMan));
		ResultVampire = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultVampire));
		ResultCivilian = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultCivilian));
		ResultGuard = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultGuard));
		ResultBeAttacked = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultBeAttacked));
		ResultPeace = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultPeace));
		ResultAttackSuccess = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultAttackSuccess));
		ResultAttackFail = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultAttackFail));
		ResultActed = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultActed));
		ResultNoActed = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultNoActed));
		ResultWait = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultWait));
		ResultSeer = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultSeer));
		ResultBeDead = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ResultBeDead));

		ExceedingTime = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ExceedingTime));
		Successful = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Successful));
		// The key is "Error", taken from this field's name. An identically named type elsewhere
		// would not change the string, because nameof keeps only the last identifier.
		Error = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Error));

		GameWillStart = LanguageManager.GetInstance().GetShowTextQueryText(nameof(GameWillStart));
		InsufficientBalance = LanguageManager.GetInstance().GetShowTextQueryText(nameof(InsufficientBalance));
		PVE = LanguageManager.GetInstance().GetShowTextQueryText(nameof(PVE));
		Position = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Position));
		Role = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Role));
		Num = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Num));
		Night = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Night));
		Day = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Day));
		// The underscore and digit stay in the key, so the lookup asks for "Quantifier_1"
		// verbatim.
		Quantifier_1 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Quantifier_1));
		No = LanguageManager.GetInstance().GetShowTextQueryText(nameof(No));

		Player = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Player));
		Die = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Die));

		Human = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Human));
		Mutant = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Mutant));
		Win = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Win));
		// This is the one line here that passes a literal instead of nameof. The field StrStart is
		// filled from the key "Start", so renaming StrStart leaves the key unchanged. Renaming the
		// table entry means editing this string by hand; the compiler will not flag a mismatch.
		StrStart = LanguageManager.GetInstance().GetShowTextQueryText("Start");
		Check = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Check));
		Select = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Select));
		Action = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Action));
		ToDo = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ToDo));
		Target = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Target));

		StartBehavior = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StartBehavior));
		BehaviorFinish = LanguageManager.GetInstance().GetShowTextQueryText(nameof(BehaviorFinish));
		Show = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Show));
		Your = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Your));
		Last = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Last));
		YourBehaviorLastNight = LanguageManager.GetInstance().GetShowTextQueryText(nameof(YourBehaviorLastNight));
		YourTargetLastNight = LanguageManager.GetInstance().GetShowTextQueryText(nameof(YourTargetLastNight));
		YourResultLastNight = LanguageManager.GetInstance().GetShowTextQueryText(nameof(YourResultLastNight));
		Result = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Result));

		Vote = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Vote));
		ExecuteSomeone = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ExecuteSomeone));
		NoOneDie = LanguageManager.GetInstance().GetShowTextQueryText(nameof(NoOneDie));
		SomeOneDie = LanguageManager.GetInstance().GetShowTextQueryText(nameof(SomeOneDie));
		FlatTicket = LanguageManager.GetInstance().GetShowTextQueryText(nameof(FlatTicket));

		ReturnMain = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ReturnMain));
		GameRules = LanguageManager.GetInstance().GetShowTextQueryText(nameof(GameRules));
		CheckRoleNotice = LanguageManager.GetInstance().GetShowTextQueryText(nameof(CheckRoleNotice));
		CheckCorresponding = LanguageManager.GetInstance().GetShowTextQueryText(nameof(CheckCorresponding));
		Cancel = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Cancel));
		GameOverNotice1 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(GameOverNotice1));
		Identify = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Identify));
		Refuse = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Refuse));
		// "Settings" here and "Setting" near the end of the method differ by one letter and are
		// two separate lookups filling two separate fields. Merging or renaming either one in the
		// table affects only its own field.
		Settings = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Settings));
		QuitGame = LanguageManager.GetInstance().GetShowTextQueryText(nameof(QuitGame));

		PVENotice = LanguageManager.GetInstance().GetShowTextQueryText(nameof(PVENotice));
		RandomRole = LanguageManager.GetInstance().GetShowTextQueryText(nameof(RandomRole));
		ChooseRole = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ChooseRole));
		HaventLogon = LanguageManager.GetInstance().GetShowTextQueryText(nameof(HaventLogon));
		HdpActivated = LanguageManager.GetInstance().GetShowTextQueryText(nameof(HdpActivated));
		HdpNotActivated = LanguageManager.GetInstance().GetShowTextQueryText(nameof(HdpNotActivated));

		Finish = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Finish));
		IfReturnMain = LanguageManager.GetInstance().GetShowTextQueryText(nameof(IfReturnMain));
		RefuseCheck = LanguageManager.GetInstance().GetShowTextQueryText(nameof(RefuseCheck));
		ChooseRoleNotice = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ChooseRoleNotice));
		IdentifyAlready = LanguageManager.GetInstance().GetShowTextQueryText(nameof(IdentifyAlready));
		IdentifyEnd = LanguageManager.GetInstance().GetShowTextQueryText(nameof(IdentifyEnd));
		IdentifyWarnning = LanguageManager.GetInstance().GetShowTextQueryText(nameof(IdentifyWarnning));

		Collapse = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Collapse));
		Open = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Open));
		AudioBG = LanguageManager.GetInstance().GetShowTextQueryText(nameof(AudioBG));
		AudioEffect = LanguageManager.GetInstance().GetShowTextQueryText(nameof(AudioEffect));
		Version = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Version));

		Coin = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Coin));
		Cash = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Cash));

		Use = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Use));
		Purchase = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Purchase));

		// Keys with a prefix and underscore are passed whole. nameof(Introduction_Brief) yields
		// "Introduction_Brief", so the table's key must contain the same underscore and casing; a
		// key written as "IntroductionBrief" would not match this string.
		Introduction_Brief = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Introduction_Brief));
		Introduction_GameNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Introduction_GameNum));
		Introduction_Human = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Introduction_Human));
		Introduction_Mutant = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Introduction_Mutant));
		Introduction_KillOtherCamp = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Introduction_KillOtherCamp));
		Introduction_HowToWin = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Introduction_HowToWin));
		Introduction_Identification = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Introduction_Identification));

		// Digits are zero-padded in the key. nameof(Night_Describe_01) gives "Night_Describe_01",
		// so a table entry named "Night_Describe_1" is a different string and would not be the one
		// requested here.
		Night_Describe_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Night_Describe_01));
		Night_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Night_Describe_02));
		Night_OrderTt = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Night_OrderTt));
		Night_OrderCtt = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Night_OrderCtt));

		Day_Describe_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Day_Describe_01));
		Day_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Day_Describe_02));
		Day_VotTt = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Day_VotTt));
		Day_VotCtt = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Day_VotCtt));

		Wolfman_Describe_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Wolfman_Describe_01));
		Wolfman_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Wolfman_Describe_02));
		Wolfman_Describe_03 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Wolfman_Describe_03));
		Wolfman_Kill_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Wolfman_Kill_01));
		Wolfman_Kill_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Wolfman_Kill_02));
		Wolfman_Idle = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Wolfman_Idle));

		// For this prefix only the _02 description is loaded, and the same holds for
		// Civilian_Describe and Guard_Describe below. Any _01 entry under these prefixes is never
		// read by this method; adding one means adding both a field and a line here.
		Vampire_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Vampire_Describe_02));
		Vampire_Bite_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Vampire_Bite_01));
		Vampire_Bite_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Vampire_Bite_02));

		Seer_Describe_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Seer_Describe_01));
		Seer_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Seer_Describe_02));
		Seer_Describe_03 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Seer_Describe_03));
		Seer_Prophesy_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Seer_Prophesy_01));

		Civilian_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Civilian_Describe_02));
		Civilian_Monitor_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Civilian_Monitor_01));
		Civilian_Monitor_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Civilian_Monitor_02));

		Guard_Describe_02 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Guard_Describe_02));
		Guard_Describe_03 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Guard_Describe_03));
		Guard_Protect_01 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Guard_Protect_01));
		Guard_Lie = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Guard_Lie));

		MyCollections = LanguageManager.GetInstance().GetShowTextQueryText(nameof(MyCollections));
		MyAchievement = LanguageManager.GetInstance().GetShowTextQueryText(nameof(MyAchievement));
		ComingSoon = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ComingSoon));
		Center = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Center));
		Failed = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Failed));
		UnknownCause = LanguageManager.GetInstance().GetShowTextQueryText(nameof(UnknownCause));
		Way = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Way));
		Leave = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Leave));
		Hdp = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Hdp));
		// The key is the two-letter text "Nm", taken verbatim from the field name, just as "Hdp"
		// on the previous line.
		Nm = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Nm));
		Theme = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Theme));
		State = LanguageManager.GetInstance().GetShowTextQueryText(nameof(State));
		GetFrom = LanguageManager.GetInstance().GetShowTextQueryText(nameof(GetFrom));
		Story = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Story));
		// "Get" and "Get1" are two keys loaded into two fields. Renaming Get1 to drop its digit
		// would make it collide with Get, both in the class and in the table key it requests.
		Get = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Get));
		Price = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Price));
		Achieved = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Achieved));
		Unachieved = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Unachieved));
		Reward = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Reward));
		Get1 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Get1));
		Quit = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Quit));
		Title = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Title));
		Already = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Already));
		OnlyGetByAch = LanguageManager.GetInstance().GetShowTextQueryText(nameof(OnlyGetByAch));
		NotEnoughCoins = LanguageManager.GetInstance().GetShowTextQueryText(nameof(NotEnoughCoins));
		NotEnoughStars = LanguageManager.GetInstance().GetShowTextQueryText(nameof(NotEnoughStars));
		DataStatistics = LanguageManager.GetInstance().GetShowTextQueryText(nameof(DataStatistics));
		NoviceTeaching = LanguageManager.GetInstance().GetShowTextQueryText(nameof(NoviceTeaching));
		TotalNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(TotalNum));
		TotalWinNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(TotalWinNum));
		WolfManNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(WolfManNum));
		WolfManWinNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(WolfManWinNum));
		VampireNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(VampireNum));
		VampireWinNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(VampireWinNum));
		SeerNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(SeerNum));
		SeerWinNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(SeerWinNum));
		GuardNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(GuardNum));
		GuardWinNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(GuardWinNum));
		CivilianNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(CivilianNum));
		CivilianWinNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(CivilianWinNum));
		IdentifyNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(IdentifyNum));
		IdentifyPerfectNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(IdentifyPerfectNum));
		IdentifyRoleNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(IdentifyRoleNum));
		IdentifyRoleCorrectNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(IdentifyRoleCorrectNum));
		AchNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(AchNum));
		HdpNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(HdpNum));
		DeadNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(DeadNum));
		EnterGameNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(EnterGameNum));
		EarnCoinNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(EarnCoinNum));
		EarnStarNum = LanguageManager.GetInstance().GetShowTextQueryText(nameof(EarnStarNum));
		HumanPerfect = LanguageManager.GetInstance().GetShowTextQueryText(nameof(HumanPerfect));
		MutantPerfect = LanguageManager.GetInstance().GetShowTextQueryText(nameof(MutantPerfect));
		GameOver = LanguageManager.GetInstance().GetShowTextQueryText(nameof(GameOver));
		Star = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Star));
		DailyCoins = LanguageManager.GetInstance().GetShowTextQueryText(nameof(DailyCoins));
		DailyEnterGame = LanguageManager.GetInstance().GetShowTextQueryText(nameof(DailyEnterGame));
		ConfirmQuit = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ConfirmQuit));

		// The chapter keys "Chapter1", "Chapter2" and "Chapter3" are loaded at separate points in
		// the list, not together. Search the whole method before assuming a key is missing.
		Chapter1 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Chapter1));
		StoryBG = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryBG));
		Story1 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Story1));
		Story2 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Story2));
		Chapter2 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Chapter2));
		GameUI = LanguageManager.GetInstance().GetShowTextQueryText(nameof(GameUI));
		UIWhenPlay = LanguageManager.GetInstance().GetShowTextQueryText(nameof(UIWhenPlay));
		ThePlayerMono = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ThePlayerMono));
		// The key is "Time". Within this class the member named Time shadows UnityEngine.Time, and
		// nameof produces "Time" whichever one it binds to, so the lookup string does not depend
		// on that resolution.
		Time = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Time));
		YourIndex = LanguageManager.GetInstance().GetShowTextQueryText(nameof(YourIndex));
		YourRole = LanguageManager.GetInstance().GetShowTextQueryText(nameof(YourRole));
		VoteFinalTarget = LanguageManager.GetInstance().GetShowTextQueryText(nameof(VoteFinalTarget));
		ActUIFormDescribe = LanguageManager.GetInstance().GetShowTextQueryText(nameof(ActUIFormDescribe));
		OptionTarget = LanguageManager.GetInstance().GetShowTextQueryText(nameof(OptionTarget));

		// The long StoryPage keys carry page numbers and suffixes inside the identifier. For
		// example, nameof(StoryPage6DailyReward) yields "StoryPage6DailyReward" as one string. A
		// refactoring rename of such a field therefore changes the requested key at the same
		// moment.
		StoryPage4Notice = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage4Notice));
		StoryPage5Describe = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage5Describe));
		StoryPage6Describe = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage6Describe));
		StoryPage6DailyReward = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage6DailyReward));
		StoryPage6GameReward = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage6GameReward));
		StoryPage6IdentificationReward = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage6IdentificationReward));
		StoryPage6PerfectReward = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage6PerfectReward));
		StoryPage7Describe = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage7Describe));
		StoryPage7GameWinStar = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage7GameWinStar));
		StoryPage7GameLossStar = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage7GameLossStar));
		StoryPage7IdentificationWinStar = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage7IdentificationWinStar));
		StoryPage7IdentificationLossStar = LanguageManager.GetInstance().GetShowTextQueryText(nameof(StoryPage7IdentificationLossStar));
		Chapter3 = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Chapter3));
		CurrencySys = LanguageManager.GetInstance().GetShowTextQueryText(nameof(CurrencySys));
		// This is the last assignment. Once the method returns, every field listed above holds the
		// text GetShowTextQueryText returned during this call, even for fields that earlier
		// screens may already have read.
		Setting = LanguageManager.GetInstance().GetShowTextQueryText(nameof(Setting));
	}
	/// <summary>
	/// This wrapper adds no logic of its own. Calling LoadLocalizedStrings performs exactly the
	/// lookups of LoadLocalizedStrings2, in the same order, with the same behaviour when a lookup
	/// throws.
	/// </summary>
	private void LoadLocalizedStrings(){ LoadLocalizedStrings2(); }
	/// <summary>
	/// Forwards to InitializeUiReferences and adds nothing. The two names can be used
	/// interchangeably by code in this class.
	/// </summary>
	private void BindUiReferences(){ InitializeUiReferences(); }
	#endregion
	
	#region UI_CG04 介绍界面
	/// <summary>
	/// Calls only BindUiReferences and never LoadLocalizedStrings. Calling RefreshTexts on its own
	/// therefore leaves every string field with the value from the most recent load. To get new
	/// text after a language change, the load must be called as well.
	/// </summary>
	private void RefreshTexts(){
		BindUiReferences();
	}
	#endregion
	
	#region 扩展接口
	/// <summary>
	/// Stores this component in the LanguageManager member of ServiceLocator.AudioService. The
	/// value stored is this Mgr_Language instance, not the object returned by
	/// LanguageManager.GetInstance(), despite the shared name. Each call overwrites the previous
	/// value, so the service holds whichever instance registered last.
	/// </summary>
	private void RegisterInstance2(){
		ServiceLocator.AudioService.LanguageManager = this;
	}
	#endregion
}
