/*
 * Serializable bundle of a name, light, skybox material, fog and ambient colors.
 */
using System;
using UnityEngine;

[Serializable]
public class LightAndSky
{
	public string m_Name;

	public Light m_Light;

	public Material m_Skybox;

	public Color m_FogColor;

	public Color m_AmbientLight;
}
