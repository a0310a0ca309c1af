/*
 * Gates incoming damage for a player. A local copy forwards the damage to PlayerFunctions and
 * flashes the blood overlay; any copy with Health below 1 ignores it.
 */
using UnityEngine;

public class PlayerCombat : Photon.MonoBehaviour
{
    public int Health = 100;
    public bool isLocal = true;

    void Start()
    {
        Health = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().HealthAmount;
    }

    public void DoDamage(int _dmg, string dmgBy)
    {
        if(Health < 1)
        {
            return;
        }

        if (isLocal)
        {
            PlayerFunctions.AddPlayerHealth(-_dmg, dmgBy);
            WeaponController.instance.bloodFadeOverlay.GetHit();
        }
    }

    // is sent from the network from a separate player
    [PunRPC]
    void DoNetworkDamage(int _dmg, PhotonMessageInfo info)
    {
        if (Health < 1)
        {
            return;
        }

        // The damage is attributed to the sending player's nickname; for a local copy the overlay
        // flashes here as well as inside DoDamage.
        DoDamage(_dmg, info.sender.NickName);

        WeaponController.instance.bloodFadeOverlay.GetHit();
    }
}
