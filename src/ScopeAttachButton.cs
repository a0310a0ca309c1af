/*
 * Button that asks the object tagged ScopeSelectionPanel to attach scope number ScopeNumber, where
 * 0 to 2 select the three scope types.
 */
using UnityEngine;

public class ScopeAttachButton : MonoBehaviour
{
    public int ScopeNumber;
	// Use this for initialization
	void Start ()
    {
	}

    void ButtonAction ()
    {
        Action();
    }

    public void Action()
    {
        GameObject.FindWithTag("ScopeSelectionPanel").GetComponent<ScopePanelController>().TryAttachScope(ScopeNumber);
    }
}
