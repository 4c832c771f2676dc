/*
 * Confirmation pop-up for leaving a battle. Yes plays the button click and loads the main scene;
 * No plays the same click and closes only this panel. Labels come from the language manager and
 * are refilled whenever the language changes.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;


public class UI_Pop_QuitBattle : BaseUIForm
        {
 void Awake()
 {
      CurrentUIType.UIForms_Type = PanelMode.PopUp;
      CurrentUIType.UIForms_ShowMode = ChangeMode.ReverseChange;
      CurrentUIType.UIForms_LucencyType = TransparencyLevel.ImPenetrable; 

	 // Buttons are wired and labels filled in Awake, so the panel reads correctly on first
	 // display.
	 Btn_StsrtClickE();
	 level();
}





void Start()

{
 CloseClick();
}
 void Btn_StsrtClickE()
 {
  string widgetName = "Btn_Yes";
  RegisterButtonObjectEvent(widgetName, BtnTypeSingleMode);
  RegisterButtonObjectEvent("Btn_No", PlaySoundT);
 }





 private void level()
 {
  Text random = (Text)transform.Find("Btn_Yes/Text").GetComponent<Text>();
  random.text = ServiceLocator.AudioService.LanguageManager.Finish;
  Text level = (Text)transform.Find("Btn_No/Text").GetComponent<Text>();
  level.text = ServiceLocator.AudioService.LanguageManager.Cancel;
 Text shuffle = (Text)transform.Find("Tx_Cnnt").GetComponent<Text>();
 shuffle.text = ServiceLocator.AudioService.LanguageManager.IfReturnMain;
 }


 private void CloseClick()
 {
  // Re-running level on each language change keeps the labels current; OnDestroy must remove it,
  // or the manager keeps calling a destroyed panel.
  ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage += level;
 }

 private void OnDestroy()
 {
     ServiceLocator.AudioService.LanguageManager.ChangeEveryLanguage -= level;
 }




 private static void  BtnTypeSingleMode(GameObject btnSingle)
 {
  // The clip path is "Audio/" plus the registry's entry for the button clip key.
  string random = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
  ServiceLocator.AudioService.AudioManager.PlayAudioEffect(random);
  ServiceLocator.AudioService.SceneLoader.LoadScene(UiTextConfig.SceneKind.MAIN);
 }



 private void PlaySoundT(GameObject btn)

 {
  string random = "Audio/" + ResourceRegistry.Instance.ScreenTitlesByKey[UiTextConfig.AudioKind.BUTTONCLIP];
  ServiceLocator.AudioService.AudioManager.PlayAudioEffect(random);
  // Only this pop-up closes; the battle continues underneath.
  CloseUIForm();
 }
}
