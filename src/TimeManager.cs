/*
 * Runs callbacks after a delay measured in wall-clock time. AddSchedule stores each one under a
 * rising id with a due time in DateTime ticks. Each FixedUpdate fires those now due and queues
 * them for removal. Removals, whether from firing or from Remove, take effect at the start of the
 * next FixedUpdate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class TimeManager : MonoBehaviour {
    public delegate void ScheduledCallback();

    private int nextId;
    private Dictionary<int, global::ScheduledCallback> schedules = new Dictionary<int, global::ScheduledCallback>();
    private List<int> pendingRemovals = new List<int>();

    private void Awake() {
        ServiceLocator.AudioService.Scheduler = this;
    }

    private void FixedUpdate() {
        int i;
        for (i = 0; i < pendingRemovals.Count; i++) {
            schedules.Remove(pendingRemovals[i]);
        }
        pendingRemovals.Clear();
        // Walking a copy of the keys lets callbacks call AddSchedule mid-loop.
        List<int> ids = new List<int>(schedules.Keys);
        long now = DateTime.Now.Ticks;
        for (int k = 0; k < ids.Count; k++) {
            // The pending check keeps an entry cancelled by Remove from firing before it is
            // dropped.
            if (!pendingRemovals.Contains(ids[k]) && schedules[ids[k]].DueTicks <= now) {
                pendingRemovals.Add(ids[k]);
                try {
                    schedules[ids[k]].TriggerCallback44();
                } catch (Exception e) {
                    Debug.LogError(e);
                }
            }
        }
    }

    public int AddSchedule(TimeManager.ScheduledCallback callback, long delayMs) {
        nextId++;
        // A tick is 100 ns, so a 250 ms delay is due 2,500,000 ticks after now.
        global::ScheduledCallback schedule = new global::ScheduledCallback(nextId, delayMs * 10000L + DateTime.Now.Ticks, callback);
        schedules.Add(nextId, schedule);
        return nextId;
    }

    // Other names the fight code schedules under, and the server time TimeMgr asks the clock for.
    public SelectionState GetServerTime() { return TimeMgr.Instance.GetCurrentTime(); }
    public SelectionState GetServerStamp() { return TimeMgr.Instance.GetCurrentTime(); }
    public SelectionState GetServerDate() { return TimeMgr.Instance.GetCurrentTime(); }

    public bool Remove(int id) {
        // An id already queued still returns true, so cancelling twice reports success.
        if (pendingRemovals.Contains(id)) {
            return true;
        }
        if (schedules.ContainsKey(id)) {
            pendingRemovals.Add(id);
            return true;
        }
        return false;
    }

    private IEnumerator DelayedInvoke(float delay, TimeManager.ScheduledCallback callback) {
        yield return new WaitForSeconds(delay);
        callback();
    }
}
