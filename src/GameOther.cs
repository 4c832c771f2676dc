/*
 * Registers itself with the audio service on wake, and destroys two held objects at game over.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameOther : MonoBehaviour
{
	GameObject CONNECTING10secObj;
	GameObject PIPEllconnectingObj;

	private void Awake()
	{
		ServiceLocator.AudioService.gameOther = this;
	}

	public void GameOver()
	{
		Destroy(CONNECTING10secObj);
		Destroy(PIPEllconnectingObj);
	}
}
