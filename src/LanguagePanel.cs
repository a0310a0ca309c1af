/*
 * Lets the player pick a new language from a row of flag buttons. Start fills the static languages
 * list from allLanguages minus the saved language, so flag slot i shows languages[i] and a
 * button's index maps straight to that entry. ChoseLanguage saves the pick to PlayerPrefs. It then
 * has Languages, the LanguageSelector on "MainLanguageFlag" and the main menu manager refresh and
 * go back.
 */
using UnityEngine;
using System.Collections;

public class LanguagePanel : MonoBehaviour
{

    #region Public Variables

    public Texture2D EnglishFlag;
    public Texture2D FrenchFlag;
    public Texture2D GermanFlag;
    public Texture2D ItalianFlag;
    public Texture2D JapaneseFlag;
    public Texture2D PolishFlag;
    public Texture2D PortugueseFlag;
    public Texture2D RussianFlag;
    public Texture2D SpanishFlag;
    public Texture2D DutchFlag;
    public Texture2D TurkishFlag;
    public Texture2D KoreanFlag;
    public Texture2D RomanianFlag;

    /// <summary>
    /// Flag display objects in slot order. There must be at least as many as languages holds: 12
    /// when the saved language is listed, all 13 otherwise.
    /// </summary>
    public GameObject[] flags;

    #endregion

    #region Private Variables

    static ArrayList allLanguages = new ArrayList(new string[]{	"English",
																"French",
																"German",
																"Italian",
																"Japanese",
                                                                "Polish",
                                                                "Portuguese",
																"Russian",
																"Spanish",
                                                                "Dutch", //NL
                                                                "Turkish", //TR
                                                                "Korean", //KO
                                                                "Romanian"});

	/// <summary>
	/// Static, so every LanguagePanel shares it and its contents stay across scene loads until the
	/// next Start rebuilds it.
	/// </summary>
	static ArrayList languages = new ArrayList();

    #endregion

    #region Public Functions

    void Start ()
    {
        string currentLang = PlayerPrefs.GetString("CurrentLanguage");

        languages.Clear ();

		foreach (string lang in allLanguages) {
			languages.Add (lang);
		}

		// Removes the saved language so only the alternatives get flags. For example, with
		// "French" saved, slot 1 shows German. An empty or unknown saved string removes nothing.
		languages.Remove (currentLang);

        foreach (string theLanguage in languages) {

            UpdateDisplay();
        }
    }

	void UpdateDisplay ()
	{
		for (int i = 0; i < languages.Count; ++i) {
            flags [i].GetComponent<GUITexture> ().texture = GetTextureFromName (languages [i].ToString ());
		}
	}

	/// <summary>
	/// Returns null for any name outside the thirteen listed languages, which leaves that flag
	/// without a texture.
	/// </summary>
	Texture2D GetTextureFromName (string currLang)
	{
        if (currLang == "English")
        {
            return EnglishFlag;
        }
        else if (currLang == "French")
        {
            return FrenchFlag;
        }
        else if (currLang == "German")
        {
            return GermanFlag;
        }
        else if (currLang == "Italian")
        {
            return ItalianFlag;
        }
        else if (currLang == "Japanese")
        {
            return JapaneseFlag;
        }
        else if (currLang == "Polish")
        {
            return PolishFlag;
        }
        else if (currLang == "Portuguese")
        {
            return PortugueseFlag;
        }
        else if (currLang == "Russian")
        {
            return RussianFlag;
        }
        else if (currLang == "Spanish")
        {
            return SpanishFlag;
        }
        else if (currLang == "Dutch")
        {
            return DutchFlag;
        }
        else if (currLang == "Turkish")
        {
            return TurkishFlag;
        }
        else if (currLang == "Korean")
        {
            return KoreanFlag;
        }
        else if (currLang == "Romanian")
        {
            return RomanianFlag;
        }
		else {
            return null;
		}
	}

    public void ChoseLanguage (int _flagNum)
    {
        // Passing -1 skips saving, but the displays still refresh and the panel still goes back.
        if (_flagNum != -1)
        {
            // The index refers to the list as Start built it. The list is not rebuilt here, so its
            // order stays the same until the next Start.
            PlayerPrefs.SetString("CurrentLanguage", languages[_flagNum].ToString());
        }
        UpdateDisplay();
        Languages.instance.UpdateLanguage();
		GameObject.Find("MainLanguageFlag").GetComponent<LanguageSelector>().RefreshLanguages();
        GameObject.Find("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Back", string.Empty);
    }

    #endregion
}
