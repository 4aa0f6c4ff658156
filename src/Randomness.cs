using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Integer randomness for the game scripts.
/// </summary>
public static class Randomness
{
	/// <summary>A whole number from min up to, not including, max.</summary>
	public static int RndRange(int min, int max)
	{
		return UnityEngine.Random.Range(min, max);
	}

	/// <summary>The same entries in a random order.</summary>
	public static Dictionary<string, string> ShuffleStringsDictionary(Dictionary<string, string> dictionary)
	{
		List<KeyValuePair<string, string>> entries = dictionary.ToList();
		for (int i = entries.Count - 1; i > 0; i--)
		{
			int j = RndRange(0, i + 1);
			KeyValuePair<string, string> swap = entries[i];
			entries[i] = entries[j];
			entries[j] = swap;
		}
		return entries.ToDictionary(e => e.Key, e => e.Value);
	}
}
