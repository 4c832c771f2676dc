/*
 * Holds one seat's state in a draft room: its identity, team, role and priority, an active flag,
 * and per-round lists that TargetSelector reads using the room's PickCount. Seven setup methods
 * write the same six fields in the same way, so any of them can fill a slot, and none of them
 * touches the lists, ExtraLives or the active flag. The active flag is read through several alias
 * getters and written through SetIsActive or the IsActive setter, so all of these always agree.
 */
using System;
using System.Collections.Generic;
using GameProtocol;
public class PlayerState
{
    /// <summary>
    /// TeamId starts at -1 until a setup method runs, while Priority and PlayerId start at 0.
    /// </summary>
    public int TeamId = -1, Priority, PlayerId;
    public string Name = string.Empty;
    public Enum_Player.PlayerIndex Seat;
    /// <summary>
    /// A new instance is BlueChar5 until a setup method assigns a role.
    /// </summary>
    public Enum_Role.RoleType Role = Enum_Role.RoleType.BlueChar5;
    private string note = string.Empty;
    private bool flag;
    public bool IsReady = true;
    /// <summary>
    /// Starts true, so a new player counts as in play for every alias getter until
    /// SetIsActive(false) or the IsActive setter changes it.
    /// </summary>
    private bool isActive = true;
    /// <summary>
    /// ChooseTargetFromList treats a positive value as lives left: RedChar3 drops such candidates,
    /// and BlueBoy redraws when the target has zero.
    /// </summary>
    public int ExtraLives;
    public List<Dictionary<int, int>> RecordedPairs = new List<Dictionary<int, int>>();
    public List<Dictionary<int, int>> PendingPairs = new List<Dictionary<int, int>>();
    public List<Dictionary<int, int>> LinkedPairs = new List<Dictionary<int, int>>();
    public List<Enum_Skill.SkillActiveType> ActiveSkills = new List<Enum_Skill.SkillActiveType>();
    /// <summary>
    /// ChooseTargetFromList reads these as the seats of this player's teammates and uses each entry
    /// as an index into the room's Slots.
    /// </summary>
    public List<int> TargetIds = new List<int>();
    public List<Enum_Skill.SkillResult> LastResults = new List<Enum_Skill.SkillResult>();
    /// <summary>
    /// TargetSelector indexes TargetRoles, Targets and SkillResults by the room's PickCount, so
    /// each list needs an entry for the current round before a choice is made.
    /// </summary>
    public List<Enum_Role.RoleType> TargetRoles = new List<Enum_Role.RoleType>();
    public List<Enum_Skill.SkillActiveType> EquippedSkills = new List<Enum_Skill.SkillActiveType>();
    public List<int> Targets = new List<int>();
    public List<Enum_Skill.SkillResult> SkillResults = new List<Enum_Skill.SkillResult>();
    /// <summary>
    /// Enum.ToObject does not check that seat is a defined PlayerIndex member, so an out-of-range
    /// number is stored as is; the other five arguments are copied straight across.
    /// </summary>
    public List<int> ChosenIds = new List<int>(); public void Configure(int playerId, string name, int seat, Enum_Role.RoleType role, int teamId, int priority)
    {
        this.Name = name;
        this.Seat = (Enum_Player.PlayerIndex)Enum.ToObject(typeof(Enum_Player.PlayerIndex), seat);
        this.PlayerId = playerId;
        this.Role = role;
        this.TeamId = teamId;
        this.Priority = priority;
    }
    public void Reset(int playerId, string name, int seat, Enum_Role.RoleType role, int teamId, int priority)
    {
        this.Name = name;
        this.Seat = (Enum_Player.PlayerIndex)Enum.ToObject(typeof(Enum_Player.PlayerIndex), seat);
        this.PlayerId = playerId;
        this.Role = role;
        this.TeamId = teamId;
        this.Priority = priority;
    }
    public bool GetIsActive()
    { return this.isActive; }
    public void Apply(int playerId, string name, int seat, Enum_Role.RoleType role, int teamId, int priority)
    {
        this.Name = name;
        this.Seat = (Enum_Player.PlayerIndex)Enum.ToObject(typeof(Enum_Player.PlayerIndex), seat);
        this.PlayerId = playerId;
        this.Role = role;
        this.TeamId = teamId;
        this.Priority = priority;
    }
    public void SetIsActive(bool value)
    { this.isActive = value; }
    public void Load(int playerId, string name, int seat, Enum_Role.RoleType role, int teamId, int priority)
    {
        this.Name = name;
        this.Seat = (Enum_Player.PlayerIndex)Enum.ToObject(typeof(Enum_Player.PlayerIndex), seat);
        this.PlayerId = playerId;
        this.Role = role;
        this.TeamId = teamId;
        this.Priority = priority;
    }
    public void Restore(int playerId, string name, int seat, Enum_Role.RoleType role, int teamId, int priority)
    {
        this.Name = name;
        this.Seat = (Enum_Player.PlayerIndex)Enum.ToObject(typeof(Enum_Player.PlayerIndex), seat);
        this.PlayerId = playerId;
        this.Role = role;
        this.TeamId = teamId;
        this.Priority = priority;
    }
    public bool IsAlive()
    { return this.isActive; }
    public bool IsInPlay()
    { return this.isActive; }
    public void Populate(int playerId, string name, int seat, Enum_Role.RoleType role, int teamId, int priority)
    {
        this.Name = name;
        this.Seat = (Enum_Player.PlayerIndex)Enum.ToObject(typeof(Enum_Player.PlayerIndex), seat);
        this.PlayerId = playerId;
        this.Role = role;
        this.TeamId = teamId;
        this.Priority = priority;
    }
    public void Assign(int playerId, string name, int seat, Enum_Role.RoleType role, int teamId, int priority)
    {
        this.Name = name;
        this.Seat = (Enum_Player.PlayerIndex)Enum.ToObject(typeof(Enum_Player.PlayerIndex), seat);
        this.PlayerId = playerId;
        this.Role = role;
        this.TeamId = teamId;
        this.Priority = priority;
    }
    public bool IsStillActive()
    { return this.isActive; }
    public bool IsActive
    {
        get { return this.isActive; }
        set { this.isActive = value; }
    }
    /// <summary>
    /// Other names of PlayerId used by the room's closures to tell the human seat (0) from bots.
    /// </summary>
    public int Side { get { return PlayerId; } }
    /// <summary>
    /// Another read-only alias of PlayerId, so a setup method that changes PlayerId also changes
    /// this and Side.
    /// </summary>
    public int RobotType { get { return PlayerId; } }
}
