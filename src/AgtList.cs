/*
 * Wraps a PropInfo list in a serializable class.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Xml.Serialization;
using System;

[Serializable]
public class AgtList
{
    /// <summary>
    /// Starts null rather than empty, so assign a list before adding entries.
    /// </summary>
    public List<PropInfo> Agts = null;
}
