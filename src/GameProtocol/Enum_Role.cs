/*
 * Protocol enums for roles. RoleType gives many names to each of the values 0 to 4 and to 7, so
 * different names compare equal, and printing such a value may show any of its aliases. From 8 on
 * each name has its own value. RoleCamp has three camps; RoleState declares none.
 */
namespace GameProtocol
{
    public class Enum_Role
    {
        public enum RoleType
        {
            /// <summary>
            /// Every name on this line is 0, so for example RoleType.CornRole == RoleType.Civilian
            /// holds.
            /// </summary>
            Civilian = 0, Role_Warrior = Civilian, Pro_MySelf = Civilian, CIVILIAN = Civilian, civilian = Civilian, Enum_RoleType_Civilian = Civilian, WEREWOLF_CIVILIAN = Civilian, BAOMING = Civilian, PingMin = Civilian, Human = Civilian, farmer = Civilian, CornRole = Civilian,
            Seer = 1, Golem = Seer, Sch_YongGanZhe = Seer, SEER = Seer, seer = Seer, Enum_RoleType_Seer = Seer, WEREWOLF_SEER = Seer, Prophet = Seer, GUIDE = Seer, Humaning = Seer, immortal = Seer, Hunter = Seer, SunRole = Seer,
            Guard = 2, Role_Priest = Guard, Uni_YongGanZhe = Guard, GUARD = Guard, guard = Guard, Enum_RoleType_Guard = Guard, WEREWOLF_GUARD = Guard, GUEARD = Guard, GUIDE2 = Guard, Protector = Guard, witcher = Guard, Thaumaturge = Guard, MoonRole = Guard,
            /// <summary>
            /// Names that differ only in case can carry different values: HUNTER is 3 here, while
            /// Hunter is 1.
            /// </summary>
            Vampire = 3, vampire = Vampire, VAPMIRE = Vampire, Enum_RoleType_Vampire = Vampire, WEREWOLF_VAMPIRE = Vampire, HUNTER = Vampire, Zombie = Vampire, priest = Vampire, Witch = Vampire, MutantRole = Vampire,
            /// <summary>
            /// VAMPIRE in capitals is 4, with WolfMan, while Vampire is 3.
            /// </summary>
            WolfMan = 4, Wolfman = WolfMan, wolfman = WolfMan, WOLFGAN = WolfMan, Enum_RoleType_WolfMan = WolfMan, WEREWOLF_WOLFMAN = WolfMan, VAMPIRE = WolfMan, Chimera = WolfMan, engineer = WolfMan, Mutant = WolfMan, NormalMutant = WolfMan,
            JUDGE = 5,
            WITCH = 6,
            Dead = 7, Enum_RoleType_Dead = Dead,
            /// <summary>
            /// Alpiner is set to 8 and each later name counts up by one, so Archer is 9 and
            /// Assassin is 10.
            /// </summary>
            Alpiner = 8, Archer, Assassin, Assistant, BestPerson, BlueBoy, BlueChar4, BlueChar5, ByBlackKnight,
            ByGraveDigger, ByGuardian, ByWithche, Citizen, Counter_Ice01, Counter_Ice02, Counter_Magic01,
            Counter_Magic02, Counter_Physical01, Counter_Physical02, Critical, Crow, Empty, EvilMutant,
            Exterminator, GUARDIAN, GUEST, GoodMutant, Grave, GuardRole, IceCreamWorker, Invalid, Knight,
            Mage, Max, Mgic, Monitor, NONE, NightHuntedSheep, None, Physical_Attack, Physical_Defense, Police,
            Priest, Professional, Punish, Random, RedChar3, RedTeam, RoleNull, 
            SexPrefer, Snatcher, SpyRole, Summoner, Thief, UNKNOW, 
            Unknown_D4, Unknown_D5, Villager, Warrior, Wolf, monomaniac, police, warlock, 神官司祭
        }
        public enum RoleCamp { Player, Ally, SeekHelpHelper }
        /// <summary>
        /// With no members declared, only the unnamed default 0 exists.
        /// </summary>
        public enum RoleState { }
    }
}
