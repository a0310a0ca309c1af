/*
 * Button handler that, on receiving ButtonAction or a direct Action call, asks the MainMenuManager
 * on the "_Manager" object to toggle its configured left panel, right panel and window.
 */
using UnityEngine;

public class ButtonActionToggleWindowPanel : MonoBehaviour {
	public ButtonActionToggleWindowPanel[] childsButtons;
	public string leftPanel = "";
    public string rightPanel = "";
    public string window = "";
	public string currentLeftPanel = "";
    public string currentRightPanel = "";

    private MainMenuManager manager;
	
	void Start () {
		currentLeftPanel = leftPanel;
		currentRightPanel = rightPanel;
		manager = GameObject.Find ("_Manager").GetComponent<MainMenuManager>();
	}

	
	void ButtonAction () {
        Action();
	}
    public void Action()
    {
        // The manager is only looked up in Start, so Action called before Start has run has no
        // manager to call.
        manager.ToggleWindowPanel(leftPanel, rightPanel, window, "");
        
    }
  
}
