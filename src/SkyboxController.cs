/*
 * Cycles through a list of light-and-sky presets and applies the chosen entry's skybox, light, fog
 * colour and ambient colour to the scene's render settings. Start applies the first entry and
 * fills the UI texts. Q steps backwards and E steps forwards, wrapping at either end. SetDay and
 * SetNight jump straight to entries 1 and 0. All of these share the index field, which also drives
 * the counter and name texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class SkyboxController : MonoBehaviour
{	
	public LightAndSky[] m_LightAndSkyList = null;

	/// <summary>
	/// Index of the applied entry; after each ChangeSky call it lies within the list.
	/// </summary>
	private int m_NameIndex = 0;
	void Update()
	{
		if (Input.GetKeyUp(KeyCode.Q))
		{
			ChangeSky(-1);
			UpdateSkyText();
		}
		if (Input.GetKeyUp(KeyCode.E))
		{
			ChangeSky(1);
			UpdateSkyText();
		}
	}
	private void Start()
	{
		// A step of 0 applies the current entry without moving; the list must be non-empty or the
		// indexing throws.
		ChangeSky(0);
		UpdateSkyText();
		ShowHowToText();
	}
	private void OnTriggerExit(Collider other)
	{
		Debug.Log("OnTriggerExit=" + other.name);
		// When a collider leaves this object's trigger, the object is put back at local position
		// (0,1,0).
		this.transform.localPosition = new Vector3(0f,1f,0f);
	}
	private void ChangeSky(int step)
	{
		m_NameIndex += step;
		// With 5 entries, stepping -1 from 0 gives 4, and stepping +1 from 4 gives 5, which resets
		// to 0.
		if (m_NameIndex < 0)
		{
			m_NameIndex = m_LightAndSkyList.Length - 1;
		}
		if (m_NameIndex >= m_LightAndSkyList.Length)
		{
			m_NameIndex = 0;
		}
		RenderSettings.skybox = m_LightAndSkyList[m_NameIndex].m_Skybox;
		// Every light is switched off first, so only the selected entry's light stays active.
		for (int i = 0; i < m_LightAndSkyList.Length; i++)
		{
			m_LightAndSkyList[i].m_Light.gameObject.SetActive(false);
		}
		m_LightAndSkyList[m_NameIndex].m_Light.gameObject.SetActive(true);
		RenderSettings.fog = true;
		if (m_NameIndex >= 0 && m_NameIndex < m_LightAndSkyList.Length)
		{
			RenderSettings.fogColor = m_LightAndSkyList[m_NameIndex].m_FogColor;
		}
		else
		{
			RenderSettings.fogColor = Color.white;
		}
		if (m_NameIndex >= 0 && m_NameIndex < m_LightAndSkyList.Length)
		{
			RenderSettings.ambientLight = m_LightAndSkyList[m_NameIndex].m_AmbientLight;
		}
		else
		{
			RenderSettings.ambientLight = Color.white;
		}
	}
	public void SetDay()
	{
		// The fixed index 1 needs at least two entries; the UI texts are not refreshed here.
		m_NameIndex = 1;
		RenderSettings.skybox = m_LightAndSkyList[m_NameIndex].m_Skybox;

		for (int i = 0; i < m_LightAndSkyList.Length; i++)
		{
			m_LightAndSkyList[i].m_Light.gameObject.SetActive(false);
		}
		m_LightAndSkyList[m_NameIndex].m_Light.gameObject.SetActive(true);

		RenderSettings.fog = true;
		if (m_NameIndex >= 0 && m_NameIndex < m_LightAndSkyList.Length)
		{
			RenderSettings.fogColor = m_LightAndSkyList[m_NameIndex].m_FogColor;
		}
		else
		{
			RenderSettings.fogColor = Color.white;
		}

		if (m_NameIndex >= 0 && m_NameIndex < m_LightAndSkyList.Length)
		{
			RenderSettings.ambientLight = m_LightAndSkyList[m_NameIndex].m_AmbientLight;
		}
		else
		{
			RenderSettings.ambientLight = Color.white;
		}
		
	}
	private void ShowHowToText()
	{
		var cmn = GameObject.Find("Text_HowTo");
		if (cmn != null)
		{
			Text niunf = cmn.GetComponent<Text>();
			niunf.text = ("AWSD = Move | Spacebar = Jump | Mouse = Turn | Q/E = Prev/Next Skybox");
		}
	}
	private void UpdateSkyText()
	{
		var go = GameObject.Find("Text_ItemNum");
		if (go != null)
		{
			Text m_Name = go.GetComponent<Text>();
			// Shows the one-based position with two digits, so index 2 of 12 reads "03 of 12".
			m_Name.text = string.Format("{0:00} of {1:00}", m_NameIndex + 1, m_LightAndSkyList.Length);
		}
		var goo = GameObject.Find("Text_Details");
		if (goo != null)
		{
			Text name = goo.GetComponent<Text>();
			name.text = string.Format(m_LightAndSkyList[m_NameIndex].m_Name);
		}
	}
	public void SetNight()
	{
		// Index 0 is the same entry Start applies.
		m_NameIndex = 0;
		RenderSettings.skybox = m_LightAndSkyList[m_NameIndex].m_Skybox;

		for (int i = 0; i < m_LightAndSkyList.Length; i++)
		{
			m_LightAndSkyList[i].m_Light.gameObject.SetActive(false);
		}
		m_LightAndSkyList[m_NameIndex].m_Light.gameObject.SetActive(true);

		RenderSettings.fog = true;
		if (m_NameIndex >= 0 && m_NameIndex < m_LightAndSkyList.Length)
		{
			RenderSettings.fogColor = m_LightAndSkyList[m_NameIndex].m_FogColor;
		}
		else
		{
			RenderSettings.fogColor = Color.white;
		}

		if (m_NameIndex >= 0 && m_NameIndex < m_LightAndSkyList.Length)
		{
			RenderSettings.ambientLight = m_LightAndSkyList[m_NameIndex].m_AmbientLight;
		}
		else
		{
			RenderSettings.ambientLight = Color.white;
		}
	}
}
