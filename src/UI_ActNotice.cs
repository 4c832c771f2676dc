/*
 * Runs a countdown display that resets to 10 on enable and drops by one per scheduled tick, never
 * below zero; each tick re-arms the next one through the shared timer handle, which disable
 * removes.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_ActNotice : MonoBehaviour
{
    private int remainingSeconds = 10;
    private Text countdownText;
    private Text messageText;

    private int timerId = -1;

    private void OnDisable()
    {
        ServiceLocator.AudioService.Scheduler.Remove(timerId);
    }

    private void OnTick()
    {
        // At zero, ticks keep firing but the text stays "0".
        if (remainingSeconds > 0)
        {
            remainingSeconds -= 1;
        }

        RefreshCountdown();
    }

    private void RefreshCountdown()
    {
        UpdateCountdownText();
        // Removing the old handle first keeps only one pending tick at a time.
        ServiceLocator.AudioService.Scheduler.Remove(timerId);
        timerId = ServiceLocator.AudioService.Scheduler.AddSchedule(OnTick, 1000L);
    }

    private void OnEnable()
    {
        remainingSeconds = 10;
        RefreshCountdown();
    }

    private void Awake()
    {
        countdownText = transform.Find("Im_CountDown/Tx_CountDown").GetComponent<Text>();
        messageText = transform.Find("Text").GetComponent<Text>();
    }

    private void UpdateCountdownText()
    {
        countdownText.text = remainingSeconds.ToString();
    }
}
