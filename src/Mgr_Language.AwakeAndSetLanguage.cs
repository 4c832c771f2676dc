/*
 * Registers itself with the audio service on Awake; SetLanguage reloads language data, then
 * notifies ChangeEveryLanguage subscribers.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class Mgr_Language : MonoBehaviour
{
	private void Awake()
	{
		ServiceLocator.AudioService.LanguageManager = this;
	}

	public void SetLanguage(string language)
	{
		LanguageManager.GetInstance().LoadLogonSystem(language);
		this.LoadLocalizedStrings2();
		// Invoking a delegate with no subscribers would throw, so it runs only when something has
		// subscribed.
		if (this.ChangeEveryLanguage != null)
		{
			this.ChangeEveryLanguage();
		}
	}
}
