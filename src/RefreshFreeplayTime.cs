/*
 * ButtonAction simply forwards to the public Action method, which does nothing.
 */
using UnityEngine;

public class RefreshFreeplayTime : MonoBehaviour {

    void ButtonAction()
    {  
      this.Action();
    }

    public void Action()
    {
     
    }

}
