using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Translates the game's English phrases into the language stored under PlayerPrefs "CurrentLanguage".
/// The table is Resources/Languages.txt: a header line of language names, then one line per English
/// phrase with its translations, tab-separated in the header's order.
/// </summary>
public class Languages
{
	#region Public Variables

	public static Languages instance = new Languages ();

	#endregion

	#region Private Variables

	string currentLanguage;
	Dictionary<string, string> phrases = new Dictionary<string, string> ();

	#endregion

	#region Public Functions

	/// <summary>
	/// Re-reads "CurrentLanguage" and loads its column; English (the first column) leaves the table empty.
	/// </summary>
	public void UpdateLanguage ()
	{
		currentLanguage = PlayerPrefs.GetString ("CurrentLanguage");
		phrases.Clear ();
		string[] lines = ((TextAsset)Resources.Load ("Languages", typeof(TextAsset))).text.Split (new char[] { '\r', '\n' }, System.StringSplitOptions.RemoveEmptyEntries);
		int column = System.Array.IndexOf (lines [0].Split (new char[] { '\t' }), currentLanguage);
		for (int i = 1; column > 0 && i < lines.Length; ++i) {
			string[] cells = lines [i].Split (new char[] { '\t' });
			if (cells.Length > column) {
				phrases [cells [0]] = cells [column];
			}
		}
	}

	/// <summary>
	/// Gives the phrase itself for English or a phrase the table lacks.
	/// </summary>
	public string Translate (string english)
	{
		if (currentLanguage != PlayerPrefs.GetString ("CurrentLanguage")) {
			UpdateLanguage ();
		}
		string translated;
		return phrases.TryGetValue (english, out translated) ? translated : english;
	}

	#endregion
}
