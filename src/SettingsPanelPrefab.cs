using UnityEngine;

public class SettingsPanelPrefab : MonoBehaviour {
	
	public int CurrentSelectedTab = 0;
	public GameObject[] TabObjects;
	public Texture2D ActiveTabButtonImage;
	public Texture2D InactiveTabButtonImage;
	public GameObject[] TabContents;
	
	public void ActivateTab(int _tabNum)
    {
        ActivateTabContent(_tabNum);
    }

    /// <summary>
    /// Exactly one entry in TabContents stays active. A tab number outside the array's range
    /// deactivates every entry.
    /// </summary>
    void ActivateTabContent(int _tabNum)
    {
        for (int i = 0; i < TabContents.Length; i++)
        {
            if (_tabNum == i)
            {
                TabContents[i].SetActive(true);
            }
            else
            {
                TabContents[i].SetActive(false);
            }
        }
    }
}
