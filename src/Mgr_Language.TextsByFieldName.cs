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
		// AcquireInstance is called again for every lookup and never cached. Each line stands
		// alone, so lines can be added, removed or reordered without affecting the others.
		Please = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Please));
		// Inside this class, the name Input refers to this string field and hides
		// UnityEngine.Input. Code in the class that reads input must write UnityEngine.Input in
		// full.
		Input = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Input));
		UserName = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(UserName));
		Password = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Password));
		CantEmpty = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(CantEmpty));
		Inconsistent = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Inconsistent));
		Request = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Request));
		Return = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Return));
		NickName = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(NickName));
		Confirm = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Confirm));
		Progress = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Progress));

		// Role names. Each is a separate table key from the matching Result and Num entries
		// further down.
		Civilian = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Civilian));
		Seer = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Seer));
		Guard = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Guard));
		Vampire = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Vampire));
		WolfMan = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(WolfMan));
		Dead = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Dead));

		Idle = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Idle));
		Prophesy = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Prophesy));
		Protect = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Protect));
		Bite = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Bite));
		Kill = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Kill));
		Curse = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Curse));
		Monitor = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Monitor));
		BeDead = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(BeDead));

		// Night result messages. Each result has its own key, so a new result type needs a field,
		// a load line and a table entry.
		ResultIdle = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultIdle));
		ResultCursed = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultCursed));
		ResultWolfMan = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultWolfMan));
		ResultVampire = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultVampire));
		ResultCivilian = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultCivilian));
		ResultGuard = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultGuard));
		ResultBeAttacked = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultBeAttacked));
		ResultPeace = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultPeace));
		ResultAttackSuccess = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultAttackSuccess));
		ResultAttackFail = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultAttackFail));
		ResultActed = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultActed));
		ResultNoActed = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultNoActed));
		ResultWait = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultWait));
		ResultSeer = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultSeer));
		ResultBeDead = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ResultBeDead));

		// ExceedingTime, Successful and Error are plain lookups with no fallback. A key absent
		// from the table gives whatever the language manager returns for a miss.
		ExceedingTime = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ExceedingTime));
		Successful = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Successful));
		Error = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Error));

		GameWillStart = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(GameWillStart));
		InsufficientBalance = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(InsufficientBalance));
		PVE = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(PVE));
		Position = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Position));
		Role = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Role));
		Num = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Num));
		Night = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Night));
		Day = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Day));
		// The numeric suffix is part of the key. The table entry must be named Quantifier_1, not
		// Quantifier.
		Quantifier_1 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Quantifier_1));
		No = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(No));

		Player = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Player));
		Die = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Die));

		Human = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Human));
		Mutant = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Mutant));
		Win = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Win));
		// The field name differs from its key here, so the key is the literal "Start" rather than
		// nameof. A rename refactor leaves this lookup unchanged, and changing the literal must be
		// matched in the table.
		StrStart = LanguageManager.AcquireInstance().GetShowTextQueryText("Start");
		Check = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Check));
		Select = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Select));
		Action = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Action));
		ToDo = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ToDo));
		Target = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Target));

		StartBehavior = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StartBehavior));
		BehaviorFinish = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(BehaviorFinish));
		Show = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Show));
		Your = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Your));
		Last = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Last));
		YourBehaviorLastNight = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(YourBehaviorLastNight));
		YourTargetLastNight = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(YourTargetLastNight));
		YourResultLastNight = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(YourResultLastNight));
		Result = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Result));

		// Voting texts. FlatTicket and NoOneDie are distinct keys that are loaded independently of
		// the death messages.
		Vote = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Vote));
		ExecuteSomeone = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ExecuteSomeone));
		NoOneDie = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(NoOneDie));
		SomeOneDie = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(SomeOneDie));
		FlatTicket = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(FlatTicket));

		ReturnMain = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ReturnMain));
		GameRules = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(GameRules));
		CheckRoleNotice = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(CheckRoleNotice));
		CheckCorresponding = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(CheckCorresponding));
		Cancel = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Cancel));
		GameOverNotice1 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(GameOverNotice1));
		Identify = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Identify));
		Refuse = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Refuse));
		Settings = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Settings));
		QuitGame = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(QuitGame));

		PVENotice = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(PVENotice));
		RandomRole = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(RandomRole));
		ChooseRole = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ChooseRole));
		HaventLogon = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(HaventLogon));
		HdpActivated = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(HdpActivated));
		HdpNotActivated = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(HdpNotActivated));

		Finish = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Finish));
		IfReturnMain = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(IfReturnMain));
		RefuseCheck = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(RefuseCheck));
		ChooseRoleNotice = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ChooseRoleNotice));
		IdentifyAlready = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(IdentifyAlready));
		IdentifyEnd = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(IdentifyEnd));
		// The key follows this spelling exactly. Correcting it in the code alone would make the
		// lookup miss the table entry.
		IdentifyWarnning = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(IdentifyWarnning));

		Collapse = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Collapse));
		Open = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Open));
		AudioBG = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(AudioBG));
		AudioEffect = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(AudioEffect));
		// This is the label text looked up under the key "Version", not a build number.
		Version = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Version));

		Coin = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Coin));
		Cash = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Cash));

		Use = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Use));
		Purchase = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Purchase));

		Introduction_Brief = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Introduction_Brief));
		Introduction_GameNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Introduction_GameNum));
		Introduction_Human = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Introduction_Human));
		Introduction_Mutant = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Introduction_Mutant));
		Introduction_KillOtherCamp = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Introduction_KillOtherCamp));
		Introduction_HowToWin = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Introduction_HowToWin));
		Introduction_Identification = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Introduction_Identification));

		// Tutorial texts for the night phase. Tt and Ctt are separate keys in the table.
		Night_Describe_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Night_Describe_01));
		Night_Describe_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Night_Describe_02));
		Night_OrderTt = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Night_OrderTt));
		Night_OrderCtt = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Night_OrderCtt));

		// Tutorial texts for the day phase. Tt and Ctt are separate keys in the table.
		Day_Describe_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Day_Describe_01));
		Day_Describe_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Day_Describe_02));
		Day_VotTt = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Day_VotTt));
		Day_VotCtt = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Day_VotCtt));

		// Role tutorial texts. The numbered suffixes are part of each key and are not derived from
		// an index.
		Wolfman_Describe_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Wolfman_Describe_01));
		Wolfman_Describe_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Wolfman_Describe_02));
		Wolfman_Describe_03 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Wolfman_Describe_03));
		Wolfman_Kill_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Wolfman_Kill_01));
		Wolfman_Kill_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Wolfman_Kill_02));
		Wolfman_Idle = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Wolfman_Idle));

		Vampire_Describe_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Vampire_Describe_02));
		Vampire_Bite_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Vampire_Bite_01));
		Vampire_Bite_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Vampire_Bite_02));

		Seer_Describe_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Seer_Describe_01));
		Seer_Describe_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Seer_Describe_02));
		Seer_Describe_03 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Seer_Describe_03));
		Seer_Prophesy_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Seer_Prophesy_01));

		Civilian_Describe_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Civilian_Describe_02));
		Civilian_Monitor_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Civilian_Monitor_01));
		Civilian_Monitor_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Civilian_Monitor_02));

		Guard_Describe_02 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Guard_Describe_02));
		Guard_Describe_03 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Guard_Describe_03));
		Guard_Protect_01 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Guard_Protect_01));
		Guard_Lie = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Guard_Lie));

		MyCollections = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(MyCollections));
		MyAchievement = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(MyAchievement));
		ComingSoon = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ComingSoon));
		Center = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Center));
		Failed = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Failed));
		UnknownCause = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(UnknownCause));
		Way = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Way));
		Leave = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Leave));
		Hdp = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Hdp));
		Nm = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Nm));
		Theme = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Theme));
		State = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(State));
		GetFrom = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(GetFrom));
		Story = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Story));
		Get = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Get));
		Price = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Price));
		Achieved = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Achieved));
		Unachieved = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Unachieved));
		Reward = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Reward));
		// Get and Get1 are separate keys with separate table entries. Merging them would change
		// which text each screen shows.
		Get1 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Get1));
		Quit = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Quit));
		Title = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Title));
		Already = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Already));
		OnlyGetByAch = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(OnlyGetByAch));
		NotEnoughCoins = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(NotEnoughCoins));
		NotEnoughStars = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(NotEnoughStars));
		DataStatistics = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(DataStatistics));
		NoviceTeaching = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(NoviceTeaching));
		// Statistics labels. Each counter has its own key, so a new counter needs a field, a load
		// line and a table entry.
		TotalNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(TotalNum));
		TotalWinNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(TotalWinNum));
		WolfManNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(WolfManNum));
		WolfManWinNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(WolfManWinNum));
		VampireNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(VampireNum));
		VampireWinNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(VampireWinNum));
		SeerNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(SeerNum));
		SeerWinNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(SeerWinNum));
		GuardNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(GuardNum));
		GuardWinNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(GuardWinNum));
		CivilianNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(CivilianNum));
		CivilianWinNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(CivilianWinNum));
		IdentifyNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(IdentifyNum));
		IdentifyPerfectNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(IdentifyPerfectNum));
		IdentifyRoleNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(IdentifyRoleNum));
		IdentifyRoleCorrectNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(IdentifyRoleCorrectNum));
		AchNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(AchNum));
		HdpNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(HdpNum));
		DeadNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(DeadNum));
		EnterGameNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(EnterGameNum));
		EarnCoinNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(EarnCoinNum));
		EarnStarNum = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(EarnStarNum));
		HumanPerfect = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(HumanPerfect));
		MutantPerfect = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(MutantPerfect));
		GameOver = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(GameOver));
		Star = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Star));
		DailyCoins = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(DailyCoins));
		DailyEnterGame = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(DailyEnterGame));
		ConfirmQuit = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ConfirmQuit));

		Chapter1 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Chapter1));
		StoryBG = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryBG));
		Story1 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Story1));
		Story2 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Story2));
		Chapter2 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Chapter2));
		GameUI = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(GameUI));
		UIWhenPlay = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(UIWhenPlay));
		ThePlayerMono = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ThePlayerMono));
		// Inside this class, the name Time refers to this string field and hides UnityEngine.Time.
		// Calls such as deltaTime need the full UnityEngine.Time name here.
		Time = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Time));
		YourIndex = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(YourIndex));
		YourRole = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(YourRole));
		VoteFinalTarget = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(VoteFinalTarget));
		ActUIFormDescribe = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(ActUIFormDescribe));
		OptionTarget = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(OptionTarget));

		// Story page texts. The page number lives in the key name and cannot be computed, so every
		// page needs its own line.
		StoryPage4Notice = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage4Notice));
		StoryPage5Describe = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage5Describe));
		StoryPage6Describe = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage6Describe));
		StoryPage6DailyReward = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage6DailyReward));
		StoryPage6GameReward = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage6GameReward));
		StoryPage6IdentificationReward = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage6IdentificationReward));
		StoryPage6PerfectReward = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage6PerfectReward));
		StoryPage7Describe = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage7Describe));
		StoryPage7GameWinStar = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage7GameWinStar));
		StoryPage7GameLossStar = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage7GameLossStar));
		StoryPage7IdentificationWinStar = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage7IdentificationWinStar));
		StoryPage7IdentificationLossStar = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(StoryPage7IdentificationLossStar));
		Chapter3 = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Chapter3));
		CurrencySys = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(CurrencySys));
		Setting = LanguageManager.AcquireInstance().GetShowTextQueryText(nameof(Setting));
	}
	private void LoadLocalizedStrings(){ LoadLocalizedStrings2(); }
	private void BindUiReferences(){ InitializeUiReferences(); }
	#endregion
	
	#region UI_CG04 介绍界面
	/// <summary>
	/// Only rebinds the UI references and does not fetch any strings. After a language change,
	/// LoadLocalizedStrings2 has to run first, or the bound texts keep the previous language.
	/// </summary>
	private void RefreshTexts(){
		BindUiReferences();
	}
	#endregion
	
	#region 扩展接口
	/// <summary>
	/// Stores this component in the service registry, so other screens read strings through it.
	/// Each call overwrites the previous entry, so the last instance to register wins. A destroyed
	/// instance stays referenced until another one registers.
	/// </summary>
	private void RegisterInstance2(){
		ServiceLocator.AudioService.LanguageManager = this;
	}
	#endregion
}
