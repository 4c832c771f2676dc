/*
 * Exposes a string-to-string dictionary together with an integer revision read through
 * GetRevision.
 */
using System.Collections.Generic;

public interface IStringMapProvider {
	Dictionary<string,string> Entries { get; }
	int GetRevision();
}
