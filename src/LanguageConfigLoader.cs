/*
 * Loads a key-value string table from a JSON asset under Resources, once, in the constructor. It
 * exposes the live dictionary and a revision counter.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Reads a language table from a JSON TextAsset under Resources:
/// {"ConfigInfo":[{"Key":"...","Value":"..."}, ...]}.
/// </summary>
public class LanguageConfigLoader : IStringMapProvider
{
	/// <summary>
	/// Keys are unique, so a key repeated in the JSON keeps the last value read.
	/// </summary>
	private Dictionary<string, string> entries = new Dictionary<string, string>();
	/// <summary>
	/// Becomes 1 when the constructor finishes and is not changed again here.
	/// </summary>
	private int revision;

	public LanguageConfigLoader(string path)
	{
		// The path must name a TextAsset under Resources; otherwise config is null and reading its
		// text throws.
		TextAsset config = Resources.Load<TextAsset>(path);
		KeyValuesInfo info = JsonUtility.FromJson<KeyValuesInfo>(config.text);
		foreach (KeyValuesNode node in info.ConfigInfo)
			entries[node.Key] = node.Value;
		revision++;
	}

	/// <summary>
	/// Returns the stored dictionary itself, so a caller's changes alter this table.
	/// </summary>
	public Dictionary<string, string> Entries { get { return entries; } }

	public int GetRevision() { return revision; }

	[Serializable]
	public class KeyValuesInfo { public List<KeyValuesNode> ConfigInfo; }

	[Serializable]
	public class KeyValuesNode { public string Key; public string Value; }
}
