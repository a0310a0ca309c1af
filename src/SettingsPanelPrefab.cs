/*
 * Runs a tabbed panel: a mouse press on a tab button, or an outside call to ActivateTab, gives
 * that button the active texture and all others the inactive one, and shows only the content
 * object at the same index.
 */
using UnityEngine;

public class SettingsPanelPrefab : MonoBehaviour {
	
	public int CurrentSelectedTab = 0;
	public GameObject[] TabObjects;
	public Texture2D ActiveTabButtonImage;
	public Texture2D InactiveTabButtonImage;
	public GameObject[] TabContents;
	
	void Update()
	{
		// A press on a tab button opens its tab.
		for (int i = 0; i < TabObjects.Length; i++)
		{
			if (Input.GetMouseButtonDown(0) && TabObjects[i].GetComponent<GUITexture>().HitTest(Input.mousePosition))
			{
				ActivateTab(i);
			}
		}
	}
	
	public void ActivateTab(int _tabNum)
    {
        // An index outside both arrays leaves every button inactive and hides all content rather
        // than failing.
        CurrentSelectedTab = _tabNum;
        for (int i = 0; i < TabObjects.Length; i++)
        {
            TabObjects[i].GetComponent<GUITexture>().texture = (i == _tabNum) ? ActiveTabButtonImage : InactiveTabButtonImage;
        }
        ActivateTabContent(_tabNum);
    }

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
