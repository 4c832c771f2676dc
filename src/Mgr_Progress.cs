/*
 * Loads saved progress and daily state shortly after the scene starts, then grants the daily coin,
 * all through the SaveManager and CurrencyManager reached via ServiceLocator.AudioService. Each
 * frame it also checks three keys that reset or change stored progress values directly in
 * AchManager and DataStore.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mgr_Progress : MonoBehaviour
{

    /// <summary>
    /// Unity runs Start as a coroutine because it returns IEnumerator. The first 0.1 s wait lets
    /// other objects' Start methods run before any loading begins.
    /// </summary>
    IEnumerator Start()
    {
        yield return new WaitForSeconds(0.1f);
        ServiceLocator.AudioService.SaveManager.LoadHdpsAlreadyHave();
        ServiceLocator.AudioService.SaveManager.LoadCurrentHdp();
        ServiceLocator.AudioService.SaveManager.LoadAchsAlreadyAchieved();
        ServiceLocator.AudioService.SaveManager.LoadAchsAreadyGetReward();

        ServiceLocator.AudioService.SaveManager.LoadCoin();
        ServiceLocator.AudioService.SaveManager.LoadStar();
        ServiceLocator.AudioService.SaveManager.LoadTotalNum();
        ServiceLocator.AudioService.SaveManager.LoadTotalWinNum();
        ServiceLocator.AudioService.SaveManager.LoadWolfManNum();
        ServiceLocator.AudioService.SaveManager.LoadWolfManWinNum();
        ServiceLocator.AudioService.SaveManager.LoadVampireNum();
        ServiceLocator.AudioService.SaveManager.LoadVampireWinNum();
        ServiceLocator.AudioService.SaveManager.LoadSeerNum();
        ServiceLocator.AudioService.SaveManager.LoadSeerWinNum();
        ServiceLocator.AudioService.SaveManager.LoadGuardNum();
        ServiceLocator.AudioService.SaveManager.LoadGuardWinNum();
        ServiceLocator.AudioService.SaveManager.LoadCivilianNum();
        ServiceLocator.AudioService.SaveManager.LoadCivilianWinNum();

        ServiceLocator.AudioService.SaveManager.LoadIdentifyNum();
        ServiceLocator.AudioService.SaveManager.LoadIdentifyPerfectNum();
        ServiceLocator.AudioService.SaveManager.LoadIdentifyRoleNum();
        ServiceLocator.AudioService.SaveManager.LoadIdentifyRoleCorrectNum();

        ServiceLocator.AudioService.SaveManager.LoadAchNum();
        ServiceLocator.AudioService.SaveManager.LoadHdpNum();
        ServiceLocator.AudioService.SaveManager.LoadDeadNum();
        ServiceLocator.AudioService.SaveManager.LoadEnterGameNum();
        ServiceLocator.AudioService.SaveManager.LoadEarnCoinNum();
        ServiceLocator.AudioService.SaveManager.LoadEarnStarNum();
        ServiceLocator.AudioService.SaveManager.LoadHumanPerfect();
        ServiceLocator.AudioService.SaveManager.LoadMutantPerfect();

        // These loads run strictly in the order written, one after another, within a single frame.
        ServiceLocator.AudioService.SaveManager.LoadPlayerData();
        ServiceLocator.AudioService.SaveManager.LoadDaily();
        // GetDailyCoin runs only after LoadDaily and a further 0.1 s delay.
        yield return new WaitForSeconds(0.1f);
        ServiceLocator.AudioService.CurrencyManager.GetDailyCoin();

    }
    /// <summary>
    /// GetKeyDown is true only in the frame a key goes down, so holding a key applies its change
    /// once per press.
    /// </summary>
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Q))
        {
            // Q assigns a new empty list instead of clearing the existing one and zeroes HdpNum;
            // no save call is made here.
            List<string> emptyList = new List<string> { };
            ServiceLocator.AudioService.AchManager.AchievedIds = emptyList;
            ServiceLocator.AudioService.DataStore.HdpNum = 0;
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            // Each press of E passes 100 and each press of W passes 50 to the DataStore change
            // methods.
            ServiceLocator.AudioService.DataStore.Change_TotalNum(100);
        }
        if (Input.GetKeyDown(KeyCode.W))
        {
            ServiceLocator.AudioService.DataStore.Change_IdentifyPerfectNum(50);
        }
    }
}
