using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Mgr_Progress : MonoBehaviour
{

    IEnumerator Start()
    {
        // Unity runs an IEnumerator Start as a coroutine, so this wait delays every load by about
        // 0.1 seconds of scaled time, giving other objects' Awake and Start a chance to run first.
        yield return new WaitForSeconds(0.1f);
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadHdpsAlreadyHave();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadCurrentHdp();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadAchsAlreadyAchieved();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadAchsAreadyGetReward();

        ServiceLocator.AudioService.GLKKLFBLFOD.LoadCoin();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadStar();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadTotalNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadTotalWinNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadWolfManNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadWolfManWinNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadVampireNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadVampireWinNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadSeerNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadSeerWinNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadGuardNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadGuardWinNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadCivilianNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadCivilianWinNum();

        ServiceLocator.AudioService.GLKKLFBLFOD.LoadIdentifyNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadIdentifyPerfectNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadIdentifyRoleNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadIdentifyRoleCorrectNum();

        ServiceLocator.AudioService.GLKKLFBLFOD.LoadAchNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadHdpNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadDeadNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadEnterGameNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadEarnCoinNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadEarnStarNum();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadHumanPerfect();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadMutantPerfect();

        // Player data and daily data are loaded last, after every counter above, and stay just
        // before the daily reward step.
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadPlayerData();
        ServiceLocator.AudioService.GLKKLFBLFOD.LoadDaily();
        // The daily coin reward is granted only after a second short wait, so it runs after
        // LoadDaily and the other loads above have finished.
        yield return new WaitForSeconds(0.1f);
        ServiceLocator.AudioService.IEHMNHPIEON.GetDailyCoin();

    }
    void Update()
    {
        // Q replaces the list with a new empty one, so other holders of the old list keep their
        // entries, and zeroes the paired counter.
        if (Input.GetKeyDown(KeyCode.Q))
        {
            List<string> emptyList = new List<string> { };
            ServiceLocator.AudioService.BBGHLGJPBMC.DHFHEIFLJDM = emptyList;
            ServiceLocator.AudioService.ODKOECCIKHC.LLMHONBPDEI = 0;
        }
        if (Input.GetKeyDown(KeyCode.E))
        {
            // Each E press calls Change_TotalNum with 100 and each W press calls
            // Change_IdentifyPerfectNum with 50, once per key press.
            ServiceLocator.AudioService.ODKOECCIKHC.Change_TotalNum(100);
        }
        if (Input.GetKeyDown(KeyCode.W))
        {
            ServiceLocator.AudioService.ODKOECCIKHC.Change_IdentifyPerfectNum(50);
        }
    }
}
