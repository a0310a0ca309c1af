using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;

/// <summary>
/// Opens and closes every window. Each slot holds the name of the prefab in Prefabs/UI that it
/// shows, or "" when closed; "Back" in the window slot returns to the state before the last change.
/// </summary>
public class MainMenuManager : MonoBehaviour {
	public string LeftPanelString = "";
	public string RightPanelString = "";
	public string WindowString = "";
	public string OverlapWindowString = "";
	public bool anyWindowOpen;

	private GameObject[] openPanels = new GameObject[4];
	private List<string[]> history = new List<string[]>();

	public void ToggleWindowPanel(string left, string right, string window, string overlap)
	{
		string[] current = new string[] { LeftPanelString, RightPanelString, WindowString, OverlapWindowString };
		string[] next = new string[] { left ?? "", right ?? "", window ?? "", overlap ?? "" };

		if (window == "Back")
		{
			// With nothing to go back to, everything closes.
			next = new string[] { "", "", "", "" };
			if (history.Count > 0)
			{
				next = history[history.Count - 1];
				history.RemoveAt(history.Count - 1);
			}
		}
		else
		{
			// Going to a state already in the history returns to it; an overlap is modal and is
			// never returned to.
			int index = history.FindLastIndex(s => s.SequenceEqual(next));
			if (index != -1)
			{
				history.RemoveRange(index, history.Count - index);
			}
			else if (!current.SequenceEqual(next) && OverlapWindowString == "")
			{
				history.Add(current);
			}
		}

		for (int i = 0; i < 4; i++)
		{
			if (next[i] != current[i])
			{
				ClosePanel(openPanels[i]);
				openPanels[i] = null;
				// Opened at once, as callers look the panel up by tag on the next line.
				if (next[i] != "")
				{
					openPanels[i] = (GameObject)Instantiate(Resources.Load("Prefabs/UI/" + next[i], typeof(GameObject)));
				}
			}
		}

		LeftPanelString = next[0];
		RightPanelString = next[1];
		WindowString = next[2];
		OverlapWindowString = next[3];
		anyWindowOpen = LeftPanelString != "" || RightPanelString != "" || WindowString != "" || OverlapWindowString != "";

		// The player stands still while a window is open.
		if (GameObject.FindWithTag("Player") != null && GameObject.FindWithTag("Player").GetComponent<ThirdPersonUserControl>() != null)
		{
			GameObject.FindWithTag("Player").GetComponent<ThirdPersonUserControl>().IsAnyWindowOpen = anyWindowOpen;
		}
	}

	private void ClosePanel(GameObject panel)
	{
		if (panel == null)
		{
			return;
		}
		// A closing panel is no longer found by its tag while it slides shut.
		panel.tag = "Untagged";
		if (panel.GetComponent<WindowSlider>() != null)
		{
			panel.GetComponent<WindowSlider>().SlideClose();
		}
		else
		{
			Destroy(panel);
		}
	}
}
