using UnityEngine;

public class RedeemKeyButton : MonoBehaviour
{
    /// <summary>
    /// Reached by name through messages such as BroadcastMessage("ButtonAction"), so the name must
    /// not change.
    /// </summary>
    void ButtonAction()
    {
        Action();
    }

    public void Action()
    {
        // Send a request to redeem this code 
        GameObject.FindWithTag("RedeemKeyPanel").GetComponent<RedeemPanel>().SubmitCode();
    }
}
