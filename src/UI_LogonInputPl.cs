/*
 * Login popup form. Awake sets it up as a reverse-change popup, binds the ID and password fields,
 * and wires the close and login buttons. A login click compares both fields with values held in
 * RuntimeSettings. On a match it opens the load-scene form and sends it a message; otherwise it
 * shows a hint.
 */
using UnityEngine;
using UnityEngine.UI;
using SUIFW;

public class UI_LogonInputPl : BaseUIForm
{
	InputField idInput;

	InputField passwordInput;

	private void Awake()
	{
		UIFormConfig.PanelMode = PanelMode.PopUp;
		UIFormConfig.ChangeMode = ChangeMode.ReverseChange;
		UIFormConfig.TransparencyLevel = TransparencyLevel.Lucency;
		BindInputFields();
		RegisterButtonEvent("Btn_Close", new EventTriggerListener.ClickHandler(OnCloseClicked));
		RegisterButtonEvent("Btn_Lgn", new EventTriggerListener.ClickHandler(OnLoginClicked));
	}

	private void BindInputFields()
	{
		// Find returns null when a child path is missing, so renaming either child breaks binding
		// here.
		idInput = transform.Find("Im_IF_ID/IF_ID").GetComponent<InputField>(); passwordInput = transform.Find("Im_IF_PW/IF_PW").GetComponent<InputField>();
	}

	private void OnCloseClicked(GameObject go)
	{
		CloseForm();
	}

	private void OnLoginClicked(GameObject go)
	{
		TryLogin();
	}

	private void TryLogin()
	{
		// Both checks use exact, case-sensitive string equality.
		if (idInput.text == RuntimeSettings.SettingSlot02 && passwordInput.text == RuntimeSettings.SettingSlot03)
		{
			OpenForm("UI_LoadScnPl");
			SendMessageToUI("LoadScn", "cc", (object)1);
		}
		else
		{
			CommonHintDlg.Instance.OpenHintBox("Incorrect account number or password");
		}
	}

	public UI_LogonInputPl()
	{
	}

}
