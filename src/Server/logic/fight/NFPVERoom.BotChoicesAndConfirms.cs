/*
 * Runs the server side of a player-versus-bot match for one partial room class. Handlers take the
 * local player's confirmations (identify, vote, skill, target) for PlayerIndex, write them into
 * the fight cache Ins_Cache_Fight and answer through ServerC. Bot helpers pick a target or skill
 * through RoomHelper, broadcast the pick and record it the same way. Timer starters fill a context
 * object with seat, room and candidates, then pass one of its methods to the shared scheduler so
 * the bot's move runs later. Seat-collecting methods fill the role lists that CheckRolesFinish
 * compares its per-role counters against. Achievement checks read the same cache and return early
 * once their key is already in AchievedIds.
 */
using FightPlayer = PlayerState;
namespace Server.logic.fight {

	//设计为利用fightroom业务逻辑中的信息，完成pve对局中的业务控制
	public partial class NFPVERoom : FightRoom {

		//成就机制BEGIN
		private void CheckDistinctRoleAchievement() {

			//条件限定
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("B001")) {return;}

			//实例定义
			FightPlayer target_r = Ins_Cache_Fight.Slots[CurrentActor];
			// Distinct role types in the current actor's TargetRoles are counted by keeping each
			// first-seen type in m. For example, Civilian, Witch, Civilian, Hunter gives 3, which
			// is enough to reach Check_B001.
			System.Collections.Generic.List<GameProtocol.Enum_Role.RoleType> r = target_r.TargetRoles;
			System.Collections.Generic.List<GameProtocol.Enum_Role.RoleType> m = new System.Collections.Generic.List<GameProtocol.Enum_Role.RoleType>();
			int memberCount = 0;
			for (
				int i = 0; i < r.Count; i++ //每个人
			){
				GameProtocol.Enum_Role.RoleType role = r[i];
				if (m.Contains(role)) {
					continue; //已计数的角色类型不再计数
				}
				m.Add(role);
				memberCount++; //计数
			}
			//不同角色类型少于三个，不解锁成就
			if (memberCount < 3) {return;}

			//逻辑实现
			ServiceLocator.AudioService.AchManager.Check_B001();
		}
		//成就机制END

		public void ShowIdentifyConfirm(GameProtocol.model.fight.ShowIdentifyConfirmModel model) { //返回认证确认
		    //设置玩家识别的角色类型
		    int num1 = this.PlayerIndex;
		    GameProtocol.Enum_Role.RoleType role_type1 = model.Role;
		    // The role is stored for the local player's seat before the acknowledgement is sent,
		    // and ApplyIdentifyRole runs CheckFight, so the fight may already be judged over by
		    // the time the client gets the reply.
		    this.ApplyIdentifyRole(num1, role_type1);//修改缓存的角色数据

			ServerC.Instance.IfShowIdentifySuc(4,4113,1);
		}
		public void CollectSpecialRoleIndexes() {
			FightPlayer[] get_r2 = Ins_Cache_Fight.Slots;
			for (
				int i = 0; i < get_r2.Length; i++ //每个角色
			){
				// Role value 8 is compared as a raw cast. Nothing clears MutantList here, so a
				// second call appends each matching seat again and raises the count that the Witch
				// branch of CheckRolesFinish waits for.
				if (get_r2[i].Role != (GameProtocol.Enum_Role.RoleType)8) {continue;}
				int num1 = i;
				Ins_Cache_Fight.MutantList.Add(num1);
			}
		}

	//同步通知玩家被改变的职业类型
	public override void ChangePlrRole(GameProtocol.Enum_Role.RoleType roleType, int index){

		//读取缓存数据
		FightPlayer player_r = Ins_Cache_Fight.Slots[index];
		// Nothing is written to the cache here. The method only sends a FightSelfModel with the
		// new role and seat, and only when the slot's PlayerId is 0.
		if (player_r.PlayerId == 0) {
			//角色变换的协议，需要通过网络传输到给对应的客户端，客户修改自己的信息
			GameProtocol.model.fight.FightSelfModel temp = new GameProtocol.model.fight.FightSelfModel();//实例传递对象
			temp.Role = roleType; //注入角色类型
			temp.Index = index;
			ServerC.Instance.SomeOneRoleChange(4, 4134, temp);//角色通知
		}

	}
		//确认发出投票
		private void ShowVoteTargetAndApply(int index, System.Collections.Generic.List<int> candidates) {
			//选出投票目标
			int vote_select = RoomHelper.PickTarget(index, candidates, Ins_Cache_Fight);

			//视图层的投票表现
			GameProtocol.model.fight.ShowVoteConfirmModel temp2 = new GameProtocol.model.fight.ShowVoteConfirmModel();//用于传递的实例
			temp2.TargetIndex = vote_select;//写入选票结果
			temp2.Index = index;//写入投票角色下标
			// The vote is shown to clients before ApplyValueToPlayer records it. RobotVoteTarget
			// does the same steps but passes different codes to RobotVote.
			ServerC.Instance.RobotVote (1, -147 ,temp2);

			//数据层的投票记入
			ApplyValueToPlayer (index, vote_select);
		}
		/// <summary>
		/// The skill comes straight from the client model and is recorded for the local player's
		/// seat through ChooseSkillTarget before IfCastSkillSuc acknowledges it.
		/// </summary>
		public void ShowCastSkillConfirm(GameProtocol.model.fight.CastSkillConfirmModel model) {//返回施放技能确认
		    //数据层
		    //施放技能
		    int num1 = this.PlayerIndex;
		    GameProtocol.Enum_Skill.SkillActiveType skill_type1 = model.CastSkill;
		    this.ChooseSkillTarget(num1, skill_type1);//施放技能方法

		    //表现层
		    ServerC.Instance.IfCastSkillSuc(5, -192, 1);
		}
		//确认发出投票
		private void ShowRobotTargetChoice(int index, System.Collections.Generic.List<int> candidates) {
			//选出投票目标
			int vote_select = RoomHelper.ChooseSkillTarget(index, candidates, Ins_Cache_Fight);

			//视图层的投票表现
			GameProtocol.model.fight.ShowTargetConfirmModel temp2 = new GameProtocol.model.fight.ShowTargetConfirmModel();//用于传递的实例
			temp2.TargetIndex = vote_select;//写入选票结果
			temp2.Index = index;//写入投票角色下标
			// Unlike the vote helpers, this one takes its target from RoomHelper.ChooseSkillTarget
			// and records it through ApplyFightAction, the same path HandleTargetConfirm uses for
			// the local player.
			ServerC.Instance.RobotShowTarget (4, 4122, temp2);

			//数据层的投票记入
			ApplyFightAction (index, vote_select);
		}

	//机器玩家选择可投票的列表池
	private System.Collections.Generic.List<int> GetAlivePlayerIndexes() {
   // Collects the Seat value, not the array index, of every slot whose IsActive is false. The
   // first match sets found and clears the still-empty pool once. With no inactive slot the
   // returned list is empty.
   bool found = false;
   FightPlayer[] player_pool = Ins_Cache_Fight.Slots;
   System.Collections.Generic.List<int> target_pool = new System.Collections.Generic.List<int>();
   for (int j = 0; j < player_pool.Length; j++)
   {
    bool isActive = player_pool[j].IsActive;
    bool notActive = !isActive;
    if (notActive)
    {
     if (!found)
     {
      found = true;
      target_pool.Clear();
     }
     target_pool.Add(((int)player_pool[j].Seat));
    }
   }
   if (found)
   {
    while (target_pool.Count == 0)
    {
     for (int i = 0; i < player_pool.Length; i++)
     {
      bool isActive2 = player_pool[i].IsActive;
      bool notActive = !isActive2;
      if (notActive)
      {
       if (!found)
       {
        found = true;
        target_pool.Clear();
       }
       target_pool.Add(((int)player_pool[i].Seat));
      }
     }
    }
   }
   return target_pool;
  }
		public void BeginIdentifyTimer(int index) {
   // The context carries seat, room, an empty ShowVoteModel and a candidate list to the scheduled
   // callback, so the bot acts later with the state captured here. If the fight is already over,
   // nothing is scheduled.
   NightActionContext XXX = new NightActionContext();
   XXX.Index = index;
   XXX.Room = this;
   if (IsFightOver)
   {
    return;
   }
   XXX.Model = new GameProtocol.model.fight.ShowVoteModel();
   XXX.Targets = new System.Collections.Generic.List<int>();
   XXX.Mode = Ins_Cache_Fight.Slots[XXX.Index];
   bool isActive = XXX.Mode.IsActive;
   bool notActive = !isActive;
   // An inactive actor builds no candidate list. ApplyCacheNbimCnap is scheduled with the value
   // -118 instead, and the method returns.
   if (notActive)
   {
    TimeManager Instance = ServiceLocator.AudioService.Scheduler;
    TimeManager.ScheduledCallback AA = new TimeManager.ScheduledCallback(XXX.ApplyCacheNbimCnap);
    Instance.AddSchedule(AA, -118L);
    return;
   }
   int j = 0;
   // Only seats 1 to 5 are scanned, and the actor's own seat is skipped. For example, index 2 with
   // seat 4 inactive yields targets 1, 3, 5.
   for (int i = 1; i < 6; i++)
   {
    if (i == XXX.Index)
    {
     j++;
     continue;
    }
    bool isActive2 = Ins_Cache_Fight.Slots[i].IsActive;
    bool notActive2 = !isActive2;
    if (notActive2)
    {
     j += 0;
    }
    else
    {
     int num = i;
     XXX.Targets.Add(num);
    }
   }
   TimeManager Instance2 = ServiceLocator.AudioService.Scheduler;
   TimeManager.ScheduledCallback AA2 = new TimeManager.ScheduledCallback(XXX.SendVoteGjogOrRoomLllnTwo);
   // SendVoteGjogOrRoomLllnTwo runs later and reads the Targets list built above through the
   // context.
   Instance2.AddSchedule(AA2, 107L);
  }
		public void BeginTargetTimer(int index) {
   NightActionContext XXX = new NightActionContext();
   XXX.Index = index;
   XXX.Room = this;
   if (IsFightOver)
   {
    return;
   }
   XXX.Model = new GameProtocol.model.fight.ShowVoteModel();
   XXX.Targets = new System.Collections.Generic.List<int>();
   XXX.Mode = Ins_Cache_Fight.Slots[XXX.Index];
   // The actor's own eligibility is tested with IsInPlay, while candidates are tested with
   // IsActive.
   bool inPlay = XXX.Mode.IsInPlay();
   bool notInPlay = !inPlay;
   if (notInPlay)
   {
    TimeManager Instance = ServiceLocator.AudioService.Scheduler;
    // A seat that is not in play schedules ApplyDpeeAndOpenC instead of a target choice.
    TimeManager.ScheduledCallback AA = new TimeManager.ScheduledCallback(XXX.ApplyDpeeAndOpenC);
    Instance.AddSchedule(AA, -14L);
    return;
   }
   int j = 0;
   // Only seats 0 and 1 are scanned, so Targets holds at most two entries, and only one if the
   // actor is itself seat 0 or 1.
   for (int i = 0; i < 2; i++)
   {
    if (i == XXX.Index)
    {
     j += 0;
     continue;
    }
    bool isActive = Ins_Cache_Fight.Slots[i].IsActive;
    bool notActive = !isActive;
    if (notActive)
    {
     j += 0;
    }
    else
    {
     int num = i;
     XXX.Targets.Add(num);
    }
   }
   TimeManager Instance2 = ServiceLocator.AudioService.Scheduler;
   TimeManager.ScheduledCallback AA2 = new TimeManager.ScheduledCallback(XXX.SendVoteOneGjog);
   Instance2.AddSchedule(AA2, 171L);
  }
		//同步通知玩家的阵营状态发生改变
		public void NotifyRoleAssigned(GameProtocol.Enum_Role.RoleType roleType, int index){
    //读取缓存数据
    FightPlayer p_r = Ins_Cache_Fight.Slots[index];
    // Sends the same message type as ChangePlrRole with different codes, again only for a PlayerId
    // of 0 and without touching the cache.
    if (p_r.PlayerId == 0)
    {
     GameProtocol.model.fight.FightSelfModel model = new GameProtocol.model.fight.FightSelfModel();
     model.Role = roleType;
     model.Index = index;
     ServerC.Instance.SomeOneRoleChange(7, -113, model);
    }
   }
		private void TallyVotesAndExecute() {
			//赋初始值
			IfCallOut ();
			// temp2 holds one vote counter per slot. Both loops start at 1, so slot 0 never casts
			// a vote.
			int[] temp2 = new int[Ins_Cache_Fight.Slots.Length];//每个选项得票数的保存
			for (
				int t = 1; t < Ins_Cache_Fight.Slots.Length; t++ //每个票的投射目标
			){
				temp2[t] = 0;//将投票记录初始化
			}

			//计算票数
			for (
				int i = 1; i < Ins_Cache_Fight.Slots.Length; i++ //每个票的投射人
			){
				//取票的投射人
				int target_p = Ins_Cache_Fight.Slots[i].ChosenIds[Ins_Cache_Fight.PickCount];
				//先过滤无效票
				if (target_p >= 0) {
					//累计投票结果
					int votes = temp2 [target_p];
					votes++;//获取选票增加
					temp2 [target_p] = votes;//赋值新选票
				}

			}

			//比较投票结果
			int max_index = 0;//记录得票最大的玩家标识下标
			int max_votes = 0;//记录最大得票数量
			int vote_flag = 1;//得票最多的人数
			//遍历票池数据结果
			for (
				int i = 1; i < temp2.Length; i++ //每个票池投票结果
			){
				// Worked example: counts [_,2,1,0] give max 2 at index 1 with vote_flag 1. Counts
				// [_,1,3,3] move the max to index 2, then the equal 3 at index 3 raises vote_flag
				// to 2.
				int ogvotes = temp2[i];//本选票票数
				if (ogvotes > max_votes) {
					max_votes = ogvotes;//保留最大得票数量
					max_index = i;//保留最大得票玩家下标
					vote_flag = 1;//将相等数量的投票重置为1次
				} else if (ogvotes == max_votes) {
					vote_flag ++;//票数相同的人数增加
				}
			}
			// Any tie for the top count ends the round with no one eliminated, and that includes
			// every count being 0, since the first 0 already equals max_votes.
			if (vote_flag > 1) {
				//发出广播没有人被淘汰
				ShowVoteResult(-1);
				return;
			}


			//修改最大得票数玩家死亡状态
			Ins_Cache_Fight.Slots [max_index].IsActive = false;
      ShowVoteResult (max_index);//发出投票结果
			CheckOpponentTargetAchievement(max_index);//得票最大的玩家死亡处理
			CheckVoteKillAchievement (max_index);
			//断判游戏是否能继续
			CheckMutantTargetChain(max_index);
		}
		//身份认证环节制作
		private void ResolveIdentifyResult(GameProtocol.Enum_Role.RoleType[] roles, int seat) {
			FightPlayer[] get_r3 = Ins_Cache_Fight.Slots;

			// identify_correct is a net score over roles from index 1 onward; index 0 is never
			// compared. For roles of length 8 the score runs from -7 to 7, and 7 means every
			// compared guess matched.
			int identify_correct = 0;//确认身份正确数量
			int num2 = 0;
			//排查身份识别的正确情况
			for (
				int i = 1; i < roles.Length; i++ //判断角色
			){

				bool flag_not_human = get_r3 [i].Role != roles [i];//判断卡牌角色缓存数据和认证角色是否相同
				if (!flag_not_human) {
					// A match adds one and each wrong guess takes one away.
					identify_correct++;
					num2 += 0;
				}else
					identify_correct--;
			} // 识别错误


			//增加身份识别的次数
			ServiceLocator.AudioService.DataStore.Change_IdentifyNum(1);
			ServiceLocator.AudioService.DataStore.Change_IdentifyRoleNum(6);
			//对运行结果分情况处理
			//全对情况下
			if (identify_correct == 7) {
				ServiceLocator.AudioService.DataStore.Change_IdentifyPerfectNum(0);
				ServiceLocator.AudioService.CurrencyManager.Change_Coin(-122);
				ServiceLocator.AudioService.CurrencyManager.Change_Star(0);
				ServiceLocator.AudioService.CommonHintDlg.OpenHintBoxOK("Slider");
				FightPlayer target_r = Ins_Cache_Fight.Slots[this.CurrentActor];
				switch (target_r.Role)
				{
				case GameProtocol.Enum_Role.RoleType.Civilian:
					if (this.IdentifyStage == 0) { ServiceLocator.AudioService.DataStore.Change_HumanPerfect(0); }
					break;
				case GameProtocol.Enum_Role.RoleType.Hunter:
					if (this.IdentifyStage == 0) { ServiceLocator.AudioService.DataStore.Change_HumanPerfect(0); };
					break;
				case GameProtocol.Enum_Role.RoleType.Thaumaturge:
					if (this.IdentifyStage == 0) { ServiceLocator.AudioService.DataStore.Change_HumanPerfect(0); }
					break;
				case GameProtocol.Enum_Role.RoleType.Witch:
					if (this.IdentifyStage == 0) { ServiceLocator.AudioService.DataStore.Change_MutantPerfect(1); }
					break;
				case GameProtocol.Enum_Role.RoleType.Mutant:
					if (this.IdentifyStage == 1) { ServiceLocator.AudioService.DataStore.Change_MutantPerfect(1); };
					break;
				default:
					break;
				}
				
			}
			else if (identify_correct == -13){
				ServiceLocator.AudioService.CurrencyManager.Change_Coin(identify_correct);
				
				//重置认证惩罚
				ServiceLocator.AudioService.CurrencyManager.Change_Star(-1);
				this.CheckD003Achievement();
			}
			else
			{
				ServiceLocator.AudioService.CurrencyManager.Change_Coin(identify_correct);
			}
			
			ServiceLocator.AudioService.DataStore.Change_IdentifyRoleCorrectNum(num2);
			// Every outcome ends by sending the net score to the client.
			ServerC.Instance.ShowIdentificateResult(3, -50, identify_correct);
		}
		//成就机制BEGIN
		private void CheckSeatAchievement() {
			
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("Civilian_Monitor_01")) {return;}

			// Check_B007 is called only when PendingCount is exactly one more than PickCount.
			if (PendingCount  == Ins_Cache_Fight.PickCount + 1){
				ServiceLocator.AudioService.AchManager.Check_B007();
			}
		}
		//成就机制END
		private void NotifyCanCheckRole(int seat, bool canCheck) {
			// Nothing is sent when canCheck is false.
			if (canCheck) {
				ServerC.Instance.IfCanCheckRole(4, 4142, true);
			}
		}

		public void HandleIdentificationResult(GameProtocol.model.fight.IdentificationModel model){//返回角色排列
			int num1  = this.PlayerIndex;
			// Flags allows one submission per seat. It must be set beforehand and is cleared after
			// processing, so a repeated IdentificationModel for the same seat is ignored.
			if (!this.Ins_Identifications.Flags[num1]) {
				return;
			}
			GameProtocol.Enum_Role.RoleType[] roles1 = model.Roles;
			this.ResolveIdentifyResult2(roles1, this.ActiveSeat);
			this.Ins_Identifications.Flags[num1] = false;
		}
		public void FindWolfMen() {
			FightPlayer[] get_r2 = Ins_Cache_Fight.Slots;
			for (
				int i = 0; i < get_r2.Length; i++ //每个角色
			){
				if (get_r2[i].Role != GameProtocol.Enum_Role.RoleType.Mutant) {continue;}//跳过不是魔狼的情况
				int num1 = i;
				// Mutant seats go into NormalMutantList, the same list CheckRolesFinish reads for
				// Mutant.
				Ins_Cache_Fight.NormalMutantList.Add(num1);
			}
		}
		//成就机制BEGIN
		private void CheckSeatAchievementOnce() {
			
			//必须满足传入条件
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("B007")) {return;}


			// Same test as CheckSeatAchievement; only the achievement key checked first differs.
			if (PendingCount  == Ins_Cache_Fight.PickCount + 1){
				ServiceLocator.AudioService.AchManager.Check_B007();
			}
		}
		//成就机制END
		//检查角色行动是否结束的方法
		public override void CheckRolesFinish(int index){
			//先判断游戏是否结束
			if (IsFightOver) {
				return;
			}

			FightPlayer current_r = Ins_Cache_Fight.Slots[index];
			GameProtocol.Enum_Role.RoleType role_type = current_r.Role;

			// Each branch counts one finished actor for this seat's role and compares the count
			// with that role's seat list. The equality test fires once, when the last member
			// reports; for example, two seats in MutantList broadcast only on the second Witch
			// call.
			switch (role_type)
			{
			case GameProtocol.Enum_Role.RoleType.Civilian:
				Ins_Cache_Fight.CornDoneCount++;
				// The counter is compared to CivilianIndexes, while CollectRole0Indexes fills
				// SelectedSeats with Civilian seats.
				int zhuru_num = Ins_Cache_Fight.CivilianIndexes.Count;//侏儒的数量
				if (Ins_Cache_Fight.CornDoneCount == zhuru_num) {
					GameProtocol.model.fight.RoleBehaviourStateModel temp1 = new GameProtocol.model.fight.RoleBehaviourStateModel();//实例传递对象

					temp1.RoleType = GameProtocol.Enum_Role.RoleType.Civilian;//侏儒角色类型
					temp1.State = 0;
					ServerC.Instance.SetRoleBehaviourState(4, 4108, temp1);//同步角色行动状态
					// RolePos counts how many roles have finished, and so records the order in
					// which they finish.
					Ins_Cache_Fight.RolePos +=1 ;//阵营结束顺序增加
					CheckFight ();
				}
				break;
			case GameProtocol.Enum_Role.RoleType.Hunter:
				{
					Ins_Cache_Fight.SunDoneCount++;
					// SelectedSeats holds the Hunter seats: StatisticsAllRoles fills it through FindSeers.
					int hunter_num1 = Ins_Cache_Fight.SelectedSeats.Count;//猎魔人的数量
					if (Ins_Cache_Fight.SunDoneCount == hunter_num1) {
						GameProtocol.model.fight.RoleBehaviourStateModel temp1 = new GameProtocol.model.fight.RoleBehaviourStateModel();//实例传递对象

						temp1.RoleType = GameProtocol.Enum_Role.RoleType.Hunter;//猎魔人角色类型
						temp1.State = 0;
						ServerC.Instance.SetRoleBehaviourState (4, 4108, temp1);//同步角色行动状态
						Ins_Cache_Fight.RolePos +=1 ;//阵营结束顺序增加
						CheckFight ();
					}
				}
				break;
			case GameProtocol.Enum_Role.RoleType.Thaumaturge:
				{
					Ins_Cache_Fight.MoonDoneCount++;
					// Thaumaturge completion is measured against the count of ReserveList.
					int huanjiaoshi_num1 = Ins_Cache_Fight.ReserveList.Count;//幻教士的数量
					if (Ins_Cache_Fight.MoonDoneCount == huanjiaoshi_num1) {
						GameProtocol.model.fight.RoleBehaviourStateModel temp1 = new GameProtocol.model.fight.RoleBehaviourStateModel();//实例传递对象

						// The Thaumaturge finish is reported with the Thaumaturge role type.
						temp1.RoleType = GameProtocol.Enum_Role.RoleType.Thaumaturge;
						temp1.State = 0;
						ServerC.Instance.SetRoleBehaviourState (4, 4108, temp1);//同步角色行动状态
						Ins_Cache_Fight.RolePos +=1 ;//阵营结束顺序增加
						CheckFight ();
					}
				}
				break;
			case GameProtocol.Enum_Role.RoleType.Witch:
				{
					Ins_Cache_Fight.MutantDoneCount++;
					// MutantList holds seats from FindVampires (Witch) and from
					// CollectSpecialRoleIndexes (role 8). Calling both adds to the same count.
					int witch_num1 = Ins_Cache_Fight.MutantList.Count;//巫的数量
					if (Ins_Cache_Fight.MutantDoneCount == witch_num1) {
						GameProtocol.model.fight.RoleBehaviourStateModel temp1 = new GameProtocol.model.fight.RoleBehaviourStateModel();//实例传递对象

						temp1.RoleType = GameProtocol.Enum_Role.RoleType.Witch;//巫角色类型
						temp1.State = 0;
						ServerC.Instance.SetRoleBehaviourState (4, 4108, temp1);//同步角色行动状态
						Ins_Cache_Fight.RolePos +=1 ;//阵营结束顺序增加
						CheckFight ();
					}
				}
				break;
			case GameProtocol.Enum_Role.RoleType.Mutant:
				{
					Ins_Cache_Fight.NormalMutantDoneCount++;
					int md_num1 = Ins_Cache_Fight.NormalMutantList.Count;//魔狼的数量
					if (Ins_Cache_Fight.NormalMutantDoneCount == md_num1) {
						GameProtocol.model.fight.RoleBehaviourStateModel temp1 = new GameProtocol.model.fight.RoleBehaviourStateModel();//实例传递对象

						temp1.RoleType = GameProtocol.Enum_Role.RoleType.Mutant;//魔狼角色类型
						temp1.State = 0;
						ServerC.Instance.SetRoleBehaviourState (4, 4108, temp1);//同步角色行动状态
						Ins_Cache_Fight.RolePos ++;//阵营结束顺序增加
						// Only the Mutant group calls SettleNight, and it does so before
						// CheckFight.
						SettleNight ();
						CheckFight ();
					}
				}
				break;
			}

		}

		private void ApplyRobotChoice(System.Collections.Generic.List<int> candidates, int index) {
			//选出发言目标
			int speak_select;//记录发言目标

			//选出发言目标
			speak_select = RoomHelper.SelectTargetByRules(candidates, index, Ins_Cache_Fight);

			//数据层记入
			ExecuteSkill (index, speak_select);
		}
		public void CollectRole5Indexes() {
			FightPlayer[] get_r2 = Ins_Cache_Fight.Slots;
			for (
				int i = 0; i < get_r2.Length; i++ //每个角色
			){
				if (get_r2[i].Role != (GameProtocol.Enum_Role.RoleType)5) {continue;}
				int num1 = i;
				// Role 5 seats are appended to NormalMutantList, the same list FindWolfMen fills. Using
				// both affects the Mutant finish count.
				Ins_Cache_Fight.NormalMutantList.Add(num1);
			}
		}
		//数据层释放技能的注入实例成员
		private void ApplySkillAndEnd(int index, GameProtocol.Enum_Skill.SkillActiveType skill) {
			// The skill is stored under the current PickCount before OnTurnFinish runs, so it is
			// recorded against the turn that is ending.
			Ins_Cache_Fight.AddActiveSkill1 (index, Ins_Cache_Fight.PickCount, skill);

			OnTurnFinish ();
		}
  //成就机制BEGIN
		private void CheckRoleCountAchievement() {
			
			//必须满足传入条件
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("B002")) {return;}
			// Requires the player's own role to be Witch and at least three Witch slots in total,
			// counted whether those slots are active or not.
			if (OwnRole != GameProtocol.Enum_Role.RoleType.Witch) {return;}//不满足角色则直接退出

			int num = 0;
			for (int i=0;i<Ins_Cache_Fight.Slots.Length; i++)//遍历所有角色
			{
				if (Ins_Cache_Fight.Slots[i].Role == GameProtocol.Enum_Role.RoleType.Witch) { num++; }
			} 
			if (num >= 3)
			{
				ServiceLocator.AudioService.AchManager.Check_B002();
			}

		}
		/// <summary>
		/// Returns the last slot whose TeamId equals key. With no match it returns 0, which looks
		/// the same as a match at slot 0.
		/// </summary>
		private int FindIndexByKey(int key) {
			int index = 0;
			for (int i = 0; i < Ins_Cache_Fight.Slots.Length; i++) //遍历所有角色
			{
				if (Ins_Cache_Fight.Slots[i].TeamId == key) {
					index = i;
				}
			}
			return index;
		}
		//成就机制END
		//确认发出投票
		private void RobotVoteTarget(int index, System.Collections.Generic.List<int> candidates) {
			//选出投票目标
			int vote_select = RoomHelper.PickTarget(index, candidates, Ins_Cache_Fight);

			//视图层的投票表现
			GameProtocol.model.fight.ShowVoteConfirmModel temp2 = new GameProtocol.model.fight.ShowVoteConfirmModel();//用于传递的实例
			temp2.TargetIndex = vote_select;//写入选票结果
			temp2.Index = index;//写入投票角色下标
			ServerC.Instance.RobotVote (4, 4130, temp2);

			//数据层的投票记入
			ApplyValueToPlayer (index, vote_select);
		}
		//成就机制BEGIN
		private void CheckDistinctRoles4Achievement() {
			
			//条件限定
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("Tx_Bite_02")) {return;}


			//实例定义
			FightPlayer target_r = Ins_Cache_Fight.Slots[CurrentActor];
			// Uses the same distinct-type count as CheckDistinctRoleAchievement but needs four
			// types, and it also reports through Check_B001.
			System.Collections.Generic.List<GameProtocol.Enum_Role.RoleType> m = target_r.TargetRoles;
			System.Collections.Generic.List<GameProtocol.Enum_Role.RoleType> roles_temp = new System.Collections.Generic.List<GameProtocol.Enum_Role.RoleType>();

			int memberCount = 0;
			for (
				int i = 0; i < m.Count; i++ //每个人
			){
				GameProtocol.Enum_Role.RoleType role = m[i];
				if (roles_temp.Contains(role)) {
					continue; //已计数的角色类型不再计数
				}
				roles_temp.Add(role);
				memberCount++; //计数
			}
			//不同角色类型少于四个，不解锁成就
			if (memberCount < 4) {return;}

			//逻辑实现
			ServiceLocator.AudioService.AchManager.Check_B001();
		}
		//成就机制END
		public void NotifyVoteResult(int voteIndex) {
			//发送投票结果
			GameProtocol.model.fight.DaySettlementModel temp = new GameProtocol.model.fight.DaySettlementModel();
			temp.VoteIndex = voteIndex;
			ServerC.Instance.ShowVoteResult (8, -34, temp);
		}
		public void ShowVoteConfirm(GameProtocol.model.fight.ShowVoteConfirmModel model) {  //返回投票确认
			//数据层
			//投票流程
			int num1 = this.PlayerIndex;
			int num2 = model.TargetIndex;
			// The local player's vote goes through ApplyValueToPlayer, the same recorder the bot
			// vote helpers use, before the acknowledgement is sent.
			this.ApplyValueToPlayer(num1, num2);//数据方法

			//表现层
			ServerC.Instance.IfShowTargetSuc(4, 4129, 1);
		}
		public void ChooseIfIdentificate(bool choose) {
			//表现层
			int player_identify = this.PlayerIndex;
			// ActiveSeat and PlayerIndex are passed separately to IfCanVote_Message along with the
			// player's choice.
			IfCanVote_Message(choose, this.ActiveSeat, player_identify);
		}
		//确认发出技能
		private void ShowRobotSkillChoice(int index, GameProtocol.Enum_Skill.SkillActiveType[] skills) {
			//选出技能
			GameProtocol.Enum_Skill.SkillActiveType vote_skill =RoomHelper.PickRandomActiveSkill (index, skills);

			//视图层的技能表现
			GameProtocol.model.fight.ShowSkillConfirmModel temp2 = new GameProtocol.model.fight.ShowSkillConfirmModel();//用于传递的实例
			temp2.Skill = vote_skill;//写入技能
			temp2.Index = index;//写入释放技能角色下标
			// PickRandomActiveSkill chooses from the given array. The choice is broadcast before
			// CastSkillForIndex records it.
			ServerC.Instance.RobotShowSkill (4, 4118, temp2);

			//数据层记入
			CastSkillForIndex (index, vote_skill);
		}
		private void CheckSkillResultAchievement() {
			//条件限定
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("C006")) {return;}
			FightPlayer sk_g = Ins_Cache_Fight.Slots[CurrentActor];

			if (sk_g.Role != GameProtocol.Enum_Role.RoleType.Civilian) {return;}
			if (!sk_g.IsActive) {return;}
			System.Collections.Generic.List<GameProtocol.Enum_Skill.SkillResult> lastResults = sk_g.LastResults;
			int num = 0;
			for (int i=0; i<lastResults.Count; i++) {
				if (lastResults[i] == GameProtocol.Enum_Skill.SkillResult.SkillS_BannedSkills) {
					num ++;
				}
			}
			// The actor must be an active Civilian whose every LastResults entry is
			// SkillS_BannedSkills. An empty list also passes, since 0 equals a count of 0.
			if (num == lastResults.Count) {
				ServiceLocator.AudioService.AchManager.Check_C006(); //< 解锁成就
			}
		}
		//成就机制END
		public void CollectRole0Indexes() {
		    FightPlayer[] get_r2 = Ins_Cache_Fight.Slots;
		    for (
		     int i = 0; i < get_r2.Length; i++ //每个角色
		    ){
			  // Civilian seats go to SelectedSeats, the list the Hunter branch of CheckRolesFinish
			  // counts.
			  if (get_r2[i].Role != GameProtocol.Enum_Role.RoleType.Civilian) {continue;}//跳过不是侏儒的情况
		      int num1 = i;
		      // Nothing clears SelectedSeats, so each call adds to any seats already collected.
		      Ins_Cache_Fight.SelectedSeats.Add(num1);
		    }
		}
		public void HandleTargetConfirm(GameProtocol.model.fight.ShowTargetConfirmModel model) {
			int num1 = this.PlayerIndex;
			int num2 = model.TargetIndex;
			// The local player's target is recorded through ApplyFightAction before
			// IfShowTargetSuc replies.
			this.ApplyFightAction(num1, num2);

			ServerC.Instance.IfShowTargetSuc(8, 129, 0);
		}
		//身份认证的选择制作，给数据部分注入
		public void ShowIdentifyBtns(int index) {
   // An inactive seat schedules SetRoleFiveThenCheckFight with the value 100. An active seat
   // copies RoleTypes from its RoleSetupBase into the context and schedules SendIdentifyNineteenth
   // with the value 500.
   RoleIdentifyContext XXX = new RoleIdentifyContext();
   XXX.SeatIndex = index;
   XXX.Room = this;
   if (IsFightOver)
   {
    return;
   }
   XXX.Player = Ins_Cache_Fight.Slots[XXX.SeatIndex];
   bool isActive = XXX.Player.IsActive;
   bool notActive = !isActive;
   if (notActive)
   {
    TimeManager Instance = ServiceLocator.AudioService.Scheduler;
    TimeManager.ScheduledCallback AA = new TimeManager.ScheduledCallback(XXX.SetRoleFiveThenCheckFight);
    Instance.AddSchedule(AA, 100L);
    return;
   }
   RoleSetupBase XXX2 = GetRoleOfSeat(XXX.SeatIndex);
   XXX.RoleTypes = XXX2.RoleTypes;
   TimeManager Instance2 = ServiceLocator.AudioService.Scheduler;
   TimeManager.ScheduledCallback AA2 = new TimeManager.ScheduledCallback(XXX.SendIdentifyNineteenth);
   Instance2.AddSchedule(AA2, 500L);
  }
		//成就机制BEGIN
		private void CheckAliveRoleAchievement() {
			
			//必须满足传入条件
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("B009")) {return;}

			//实例定义
			int resultu1=0;
			for (int i=0;i<Ins_Cache_Fight.Slots.Length;i++) //遍历所有角色
			{
				FightPlayer current_r = Ins_Cache_Fight.Slots[i];
				if (!current_r.IsActive) {continue;} //无效角色直接跳过
				if (current_r.Role == GameProtocol.Enum_Role.RoleType.Civilian || current_r.Role == GameProtocol.Enum_Role.RoleType.Hunter || current_r.Role == GameProtocol.Enum_Role.RoleType.Thaumaturge) { //必须是侏儒猎魔人幻教士
					resultu1 ++; //记录侏儒猎魔人幻教士的总数
				} 
			} 
			// Exactly six active Civilian, Hunter or Thaumaturge slots are needed; five or seven
			// do not trigger Check_B009.
			if (resultu1 == 6) {
				ServiceLocator.AudioService.AchManager.Check_B009();
			} 
		}
		//成就机制END
		private void RunNightStart() {
			ProcessRoleSkillStage();
		}
		private void CheckSkillResult6Achievement() {//成就机制BEGIN
			
			//必须满足传入条件
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("Json/UIFormsConfigInfo")) {return;}


			FightPlayer get_r2 = Ins_Cache_Fight.Slots[CurrentActor];
			if (get_r2.Role != GameProtocol.Enum_Role.RoleType.Witch) {return;}
			System.Collections.Generic.List<GameProtocol.Enum_Skill.SkillResult> lastResults = get_r2.LastResults;
			int num = 0;
			for (int i=0; i<lastResults.Count; i++) {
				if (lastResults[i] == GameProtocol.Enum_Skill.SkillResult.SkillS_DefaultSkills) {
					num ++;
				}
			}
			// A single SkillS_DefaultSkills entry in the current Witch actor's LastResults is
			// enough to call Check_B004.
			if (num >= 1) {
				ServiceLocator.AudioService.AchManager.Check_B004(); //解锁成就
			}
		}
		//成就机制END
		private int GetPlayerSeatValue(int index) {
			FightPlayer num = Ins_Cache_Fight.Slots[index];
			// Returns the slot's Priority field for the given array index.
			int result = num.Priority;
			return result;
		}
		public void FindVampires() {
			FightPlayer[] get_r2 = Ins_Cache_Fight.Slots;
			for (
				int i = 0; i < get_r2.Length; i++ //每个角色
			){
				if (get_r2[i].Role != GameProtocol.Enum_Role.RoleType.Witch) {continue;}//跳过不是巫的情况
				int num1 = i;
				// Appends without clearing, so a repeated call duplicates Witch seats and raises
				// the count the Witch branch of CheckRolesFinish waits for.
				Ins_Cache_Fight.MutantList.Add(num1);
			}
		}
		//数据层身份认证的身份注入部分
		void ApplyIdentifyRole(int index, GameProtocol.Enum_Role.RoleType role) {
			// The guessed role is stored under the current PickCount, so each pick keeps its own
			// identification entry.
			Ins_Cache_Fight.AddRoleType1 (index, Ins_Cache_Fight.PickCount,role);
			CheckFight ();//刷新数据后马上判断战局是否结束
		}
  //成就机制BEGIN
		private void CheckUnaliveAchievement() {
			
			if (ServiceLocator.AudioService.AchManager.AchievedIds.Contains("C001")) {return;}
			// Only checked while NightIndex is 0, and it then requires the current actor to be
			// eliminated.
			if (Ins_Cache_Fight.NightIndex != 0) {return;}
			if (!Ins_Cache_Fight.Slots[CurrentActor].IsActive) {
				ServiceLocator.AudioService.AchManager.Check_C001(); //成就
			}
		}
		//成就机制END
	}
}
