/*
 * Drives a help overlay on a Unity UI canvas through the shared GUIAnimSystemFREE singleton. Awake
 * sets the singleton's speed and turns off its auto-animation flag. Start then runs a timed
 * coroutine that blocks canvas input while it slides in the help button, details and how-to
 * panels. After that, the public handlers, meant to be hooked to UI events, do one of two things.
 * They either swap the help button and help window by moving one out and the other in, or hand a
 * fixed string to Application.OpenURL or Application.ExternalEval. No handler keeps state of its
 * own, so what is visible is whatever the last animation calls left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.EventSystems;

public class FantasySkyboxUIController : MonoBehaviour {
    /// <summary>
    /// Used only to switch the canvas's graphic raycaster off and back on around the intro, so
    /// pointer events on this canvas are not delivered while it is off.
    /// </summary>
    public Canvas m_Canvas;
    /// <summary>
    /// The help button and m_Help_Window always move as a pair: every toggle handler below moves
    /// one in and the other out. The Button is cast to Component only to reach its transform.
    /// </summary>
    public Button m_Help_Button;
    public GameObject m_Help_Window;
    /// <summary>
    /// m_Details and m_HowTo are only moved by the intro coroutine, and nothing in this class moves
    /// them out again.
    /// </summary>
    public GameObject m_Details;
    public GameObject m_HowTo;
    /// <summary>
    /// Moves the button in with true and the window out with false; every ShowButtonHideWindow
    /// handler, One through Twelve, makes exactly these two calls.
    /// </summary>
    public void ShowButtonHideWindowOne() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void ShowButtonHideWindowNine() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    /// <summary>
    /// Timeline: input is off at 0 s, the help button slides in at 0.5 s, and details and how-to
    /// slide in at 0.75 s, when input is turned back on.
    /// </summary>
    IEnumerator PlayIntroSequence() {
        GUIAnimSystemFREE.Instance.SetGraphicRaycasterEnable(m_Canvas, false);
        // The yield lets half a second pass across frames before anything moves, which only works
        // because this runs as a coroutine.
        yield return new WaitForSeconds (0.5f);
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        yield return new WaitForSeconds (0.25f);
        GUIAnimSystemFREE.Instance.MoveIn(m_Details.transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_HowTo.transform, true);
        // Input returns as soon as the last MoveIn calls are issued, not when their slides finish,
        // so clicks are accepted while the panels are still moving.
        GUIAnimSystemFREE.Instance.SetGraphicRaycasterEnable(m_Canvas, true);
    }
    /// <summary>
    /// Awake runs even when this component is disabled, as long as its GameObject is active, so the
    /// enabled check stops a disabled controller from changing the shared singleton.
    /// </summary>
    void Awake() {
        if (this.enabled == true) {
            // Awake runs before Start, so the speed of 4 is in place before the intro issues its
            // first MoveIn. Because the singleton is shared, this also affects every other caller
            // of it.
            GUIAnimSystemFREE.Instance.m_GUISpeed = 4f;
            GUIAnimSystemFREE.Instance.m_AutoAnimation = false;
        }
    }
    public void HideButtonShowWindowSixteen() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    /// <summary>
    /// Passes true to both calls, unlike the ShowButtonHideWindow handlers, which pass false for
    /// the window.
    /// </summary>
    public void Button_Help_Minimize() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, true);
    }
    /// <summary>
    /// Empty; all movement here comes from Start and the event handlers.
    /// </summary>
    void Update() {
    }
    /// <summary>
    /// Reverses Button_Help_Minimize with the same true arguments; HideButtonShowWindowSixteen, Two
    /// and Five and ShowWindowHideButtonForced make the same two calls.
    /// </summary>
    public void Button_Help() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    /// <summary>
    /// OpenURL hands the mail link to the platform's default handler; nothing here checks whether
    /// one exists.
    /// </summary>
    public void Button_Help_Support() {
        Application.OpenURL("mailto:support@helpdesk.example");
    }
    /// <summary>
    /// ExternalEval runs its string as JavaScript in the page that hosts a web build; here
    /// window.open opens a new browser window whose name is the second argument.
    /// </summary>
    public void Button_Help_Products() {
        Application.ExternalEval("window.open('http://products.example/pages/unity-3d/','PRODUCT CATALOG')");
    }
    /// <summary>
    /// StartCoroutine runs PlayIntroSequence up to its first yield, so the raycaster is already off
    /// when Start returns, and the rest of the intro continues over later frames.
    /// </summary>
    void Start() {
        StartCoroutine(PlayIntroSequence());
    }
    /// <summary>
    /// Like each Open or Show handler that follows, this passes its fixed string unchanged:
    /// ExternalEval runs it as script in the hosting page, and OpenURL opens it as a URL.
    /// </summary>
    public void OpenD006Page() {
        Application.ExternalEval("D006");
    }
    /// <summary>
    /// OpenUserPageOne and OpenUserPageTwo make the same OpenURL call, while OpenUserPageThree
    /// passes the same string to ExternalEval instead.
    /// </summary>
    public void OpenUserPageOne() {
        Application.OpenURL("Btn_User(Clone)");
    }
    public void ShowMutantIntroduction() {
        Application.ExternalEval("Introduction_Mutant");
    }
    /// <summary>
    /// Moves the button out with true and the window in with false; HideButtonShowWindow One,
    /// Three, Seven, Eight and Nine and HideButtonHideWindowEight make the same calls.
    /// </summary>
    public void HideButtonShowWindowFour() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void OpenUserPageTwo() {
        Application.OpenURL("Btn_User(Clone)");
    }
    /// <summary>
    /// Moves the button out with false and the window in with true; HideButtonShowWindow Ten,
    /// Fourteen, Fifteen and Seventeen share this body.
    /// </summary>
    public void HideButtonShowWindowTwelve() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    public void HideButtonShowWindowEight() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void ShowButtonHideWindowFive() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void HideButtonHideWindowEight() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void OpenBriefIntroduction() {
        Application.OpenURL("Introduction_Brief");
    }
    public void OpenDescribeTwoPage() {
        Application.OpenURL("Tx_Describe_02");
    }
    public void OpenImHdpEval() {
        Application.ExternalEval("Im_Hdp");
    }
    public void OpenUserPageThree() {
        Application.ExternalEval("Btn_User(Clone)");
    }
    public void HideButtonShowWindowFourteen() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    /// <summary>
    /// The text is handed to OpenURL as a string, with no parsing or prefix added here.
    /// </summary>
    public void Open1990Page() {
        Application.OpenURL("1990");
    }
    public void HideButtonShowWindowFifteen() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    public void HideButtonShowWindowTen() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    public void OpenNfpvePage() {
        Application.ExternalEval("Btn_NFPVE");
    }
    /// <summary>
    /// Brings the button in and takes the window out, both with false; HideButtonHideWindow Two,
    /// Three and Nine do the same.
    /// </summary>
    public void HideButtonHideWindowSix() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void OpenAchievementPopup() {
        Application.OpenURL("UI_Pop_GetAchShow");
    }
    public void OpenEffectBackgroundEval() {
        // The path-like text goes to ExternalEval verbatim; nothing in this class builds, escapes
        // or checks it.
        Application.ExternalEval("Pics/UI/Effect/BG/A/02/");
    }
    public void HideButtonShowWindowOne() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void OpenA003Eval() {
        Application.ExternalEval("A003");
    }
    public void OpenAchsRewardEval() {
        Application.ExternalEval("AchsGetReward");
    }
    /// <summary>
    /// Moves the button out and the window in, both with false, as HideButtonHideWindow One and
    /// Seven also do.
    /// </summary>
    public void HideButtonHideWindowFive() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void ShowButtonHideWindowEight() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void OpenB005Eval() {
        Application.ExternalEval("B005");
    }
    public void OpenSdPsnDsrFolder() {
        Application.OpenURL("Pics/SdPsnDsr/");
    }
    /// <summary>
    /// Brings the button in with false and takes the window out with true; ShowWindowHideButtonOne
    /// and HideButtonShowWindow Eleven and Thirteen match it.
    /// </summary>
    public void HideButtonHideWindowFour() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, true);
    }
    public void HideButtonShowWindowFive() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    public void ShowButtonHideWindowSeven() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void ShowButtonHideWindowSix() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void ShowSelectActPanel() {
        Application.ExternalEval("UI_Pop_SelectAct");
    }
    public void OpenCodeA005() {
        Application.OpenURL("A005");
    }
    public void HideButtonShowWindowSeven() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void OpenErrorCodeE008() {
        Application.OpenURL("E008");
    }
    public void OpenErrorPage() {
        Application.OpenURL("Error");
    }
    public void ShowWindowHideButtonForced() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    public void OpenC002Page() {
        Application.OpenURL("C002");
    }
    public void HideButtonHideWindowThree() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void ShowWindowHideButtonOne() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, true);
    }
    public void ShowTimeExternal() {
        Application.ExternalEval("Time");
    }
    public void ShowButtonHideWindowEleven() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void OpenBtnCheckEval() {
        Application.OpenURL("BtnCheck");
    }
    public void HideButtonShowWindowNine() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void HideButtonHideWindowNine() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    /// <summary>
    /// Given to OpenURL as a relative path with no scheme, so how it resolves is left to the
    /// platform.
    /// </summary>
    public void OpenLanguageJsonConfig() {
        Application.OpenURL("Json/LauguageJSONConfig_CN");
    }
    public void ShowButtonHideWindowTwo() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void ShowButtonHideWindowThree() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void OpenAudioFolder() {
        Application.OpenURL("Audio/");
    }
    public void HideButtonShowWindowTwo() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
    public void HideButtonShowWindowThree() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void ShowButtonHideWindowFour() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void HideButtonHideWindowOne() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    public void HideButtonHideWindowTwo() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void HideButtonShowWindowEleven() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, true);
    }
    public void OpenStageIndexEval() {
        Application.ExternalEval("Tx_StageIndex");
    }
    public void HideButtonHideWindowSeven() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, false);
    }
    /// <summary>
    /// The non-ASCII text reaches OpenURL as it stands, with no escaping done here.
    /// </summary>
    public void OpenLanguageLinkCancelled() {
        Application.OpenURL("取消了繁体中文");
    }
    public void HideButtonShowWindowThirteen() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, true);
    }
    public void ShowButtonHideWindowTen() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    public void ShowButtonHideWindowTwelve() {
        GUIAnimSystemFREE.Instance.MoveIn(((Component)m_Help_Button).transform, true);
        GUIAnimSystemFREE.Instance.MoveOut(m_Help_Window.transform, false);
    }
    /// <summary>
    /// Like every toggle handler, this leaves m_Details and m_HowTo wherever the intro put them.
    /// </summary>
    public void HideButtonShowWindowSeventeen() {
        GUIAnimSystemFREE.Instance.MoveOut(((Component)m_Help_Button).transform, false);
        GUIAnimSystemFREE.Instance.MoveIn(m_Help_Window.transform, true);
    }
}
