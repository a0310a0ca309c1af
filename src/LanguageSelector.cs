/*
 * Shows the current language's flag on this object and retranslates the main menu's text labels.
 * Start sets the saved language to English when none is stored, then refreshes. LanguagePanel
 * calls RefreshLanguages again after a new choice is saved.
 */
using UnityEngine;

public class LanguageSelector : MonoBehaviour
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

	#endregion

	#region Public Functions

	public void RefreshLanguages () {
		// Reads the saved name on every call, so it always reflects the latest PlayerPrefs value.
		// An unknown name yields a null texture.
		GetComponent<GUITexture>().texture = GetTextureFromName (PlayerPrefs.GetString ("CurrentLanguage"));
		// Each label is optional and skipped when absent, so this works in scenes that lack some
		// of them. The text comes from Languages.instance, which must already exist.
		if (GameObject.Find ("StartText") != null) {
			GameObject.Find ("StartText").GetComponent<GUIText> ().text = Languages.instance.Translate ("Start Game");
		}
		if (GameObject.Find ("SettingsText") != null) {
			GameObject.Find ("SettingsText").GetComponent<GUIText> ().text = Languages.instance.Translate ("Settings");
		}
		if (GameObject.Find ("ExitText") != null) {
			GameObject.Find ("ExitText").GetComponent<GUIText> ().text = Languages.instance.Translate ("Exit Game");
		}
		if (GameObject.Find ("BuyText") != null) {
			GameObject.Find ("BuyText").GetComponent<GUIText> ().text = Languages.instance.Translate ("Buy");
		}
    }

	/// <summary>
	/// Same name-to-flag mapping as LanguagePanel's, but over this component's own texture fields,
	/// which must be assigned here separately.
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

	void Start ()
	{
        // Must run before RefreshLanguages so that a first launch shows the English flag instead
        // of none.
        if (PlayerPrefs.GetString("CurrentLanguage") == string.Empty) {
            PlayerPrefs.SetString("CurrentLanguage", "English");
        }

		RefreshLanguages ();
    }

    #endregion
}
