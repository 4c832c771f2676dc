/// <summary>
/// Holds one pending callback along with an integer priority and a due time in ticks, and invokes
/// that callback on demand. The three public fields are set either by the three-argument
/// constructor or directly after using the parameterless one. Nothing in the class reads Priority
/// or DueTicks, so any ordering or timing by them is up to callers. Each TriggerCallback method
/// does the same thing: it invokes the stored TimeManager.ScheduledCallback with no arguments and
/// returns nothing.
/// </summary>
public class ScheduledCallback    {
    /// <summary>
    /// Stored as given; the class itself never compares or changes it.
    /// </summary>
    public int Priority;
    /// <summary>
    /// A tick count held in a long and stored unchanged; no unit or clock conversion happens here.
    /// </summary>
    public long DueTicks;
    /// <summary>
    /// Every TriggerCallback method invokes this; if it is null, the invocation throws
    /// NullReferenceException.
    /// </summary>
    public TimeManager. ScheduledCallback Callback;
    /// <summary>
    /// Runs Callback synchronously on the caller's thread, and any exception it throws reaches the
    /// caller.
    /// </summary>
    public  void   TriggerCallback01    () { Callback    (); }
    public  void   TriggerCallback02    () { Callback    (); }
    public  void   TriggerCallback03    () { Callback    (); }
    public  void   TriggerCallback04    () { Callback    (); }
    public  void   TriggerCallback05    () { Callback    (); }
    public  void   TriggerCallback06    () { Callback    (); }
    public  void   TriggerCallback07    () { Callback    (); }
    public  void   TriggerCallback08    () { Callback    (); }
    public  void   TriggerCallback09    () { Callback    (); }
    public  void   TriggerCallback10    () { Callback    (); }
    public  void   TriggerCallback11    () { Callback    (); }
    public  void   TriggerCallback12    () { Callback    (); }
    public  void   TriggerCallback13    () { Callback    (); }
    public  void   TriggerCallback14    () { Callback    (); }
    public  void   TriggerCallback15    () { Callback    (); }
    public  void   TriggerCallback16    () { Callback    (); }
    public  void   TriggerCallback17    () { Callback    (); }
    public  void   TriggerCallback18    () { Callback    (); }
    public  void   TriggerCallback19    () { Callback    (); }
    public  void   TriggerCallback20    () { Callback    (); }
    public  void   TriggerCallback21    () { Callback    (); }
    public  void   TriggerCallback22    () { Callback    (); }
    public  void   TriggerCallback23    () { Callback    (); }
    public  void   TriggerCallback24    () { Callback    (); }
    public  void   TriggerCallback25    () { Callback    (); }
    public  void   TriggerCallback26    () { Callback    (); }
    public  void   TriggerCallback27    () { Callback    (); }
    public  void   TriggerCallback28    () { Callback    (); }
    public  void   TriggerCallback29    () { Callback    (); }
    public  void   TriggerCallback30    () { Callback    (); }
    public  void   TriggerCallback31    () { Callback    (); }
    public  void   TriggerCallback32    () { Callback    (); }
    public  void   TriggerCallback33    () { Callback    (); }
    public  void   TriggerCallback34    () { Callback    (); }
    public  void   TriggerCallback35    () { Callback    (); }
    /// <summary>
    /// Copies all three arguments into the fields without checks, so a null callback is accepted
    /// here and fails only when triggered.
    /// </summary>
    public  ScheduledCallback( int priority,  long dueTicks,  TimeManager. ScheduledCallback callback) {
        this.Priority = priority;
        this.DueTicks = dueTicks;
        this.Callback = callback;
    }
    /// <summary>
    /// Same behaviour as TriggerCallback01: a direct, synchronous call to Callback.
    /// </summary>
    public  void   TriggerCallback36    () { Callback    (); }
    public  void   TriggerCallback37    () { Callback    (); }
    public  void   TriggerCallback38    () { Callback    (); }
    /// <summary>
    /// Leaves Priority and DueTicks at 0 and Callback null, so Callback must be assigned before any
    /// trigger call.
    /// </summary>
    public  ScheduledCallback() { 
    }
    public  void   TriggerCallback39    () { Callback    (); }
    public  void   TriggerCallback40    () { Callback    (); }
    public  void   TriggerCallback41    () { Callback    (); }
    public  void   TriggerCallback42    () { Callback    (); }
    public  void   TriggerCallback43    () { Callback    (); }
    public  void   TriggerCallback44    () { Callback    (); }
    public  void   TriggerCallback45    () { Callback    (); }
    public  void   TriggerCallback46    () { Callback    (); }
    public  void   TriggerCallback47    () { Callback    (); }
    public  void   TriggerCallback48    () { Callback    (); }
}
