/*
 * Switches the shop panel between its coin tab (0) and donation tab (1), tracking the shown tab in
 * a string and labelling the toggle with the other choice.
 */
using UnityEngine;

public class DonateToggleButton : MonoBehaviour {
	
	GUIText toggleText;
	private SettingsPanelPrefab shopPanel;
    /// <summary>
    /// Starts as "coins", so the first press opens tab 1.
    /// </summary>
    private string currentlyShowing = "coins";

	void Start ()
	{
		toggleText = GameObject.Find("ToggleText").GetComponent<GUIText>();
		toggleText.text = "Donate.";
		shopPanel = GameObject.FindWithTag("ShopPanel").GetComponent<SettingsPanelPrefab>();
	}

    void ButtonAction()
    {
        Action();
    }

	public void Action()
	{
		if(currentlyShowing == "coins")
		{
			shopPanel.ActivateTab(1);
			toggleText.text = "Buy coins.";
            currentlyShowing = "donate";
		}
		else
		{
			shopPanel.ActivateTab(0);
			toggleText.text = "Donate.";
            currentlyShowing = "coins";
		}
	}
}
