/*
 * Turns the player into a corpse once. It disables the head collider, removes movement and physics
 * components, flags the orbit camera, disables firing, plays the death animation and retags the
 * object as DeadPlayer. Online, other clients are told to untag it, and a box holding the
 * inventory is requested from the master client.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;

public class PlayerDeath : MonoBehaviour
{
    public bool isDead = false;
    
    public void DoDeath()
    {
        // The isDead flag makes repeated calls do nothing. This also protects the GameObject.Find
        // calls below, because Find does not return inactive objects such as the hit collider once
        // it has been disabled.
        if (isDead)
        {
            return;
        }

        isDead = true;

        // destroy the capsule collider head collider
        GameObject.FindWithTag("Player").transform.Find("HeadCube").gameObject.SetActive(false);
        // destroy player scripts
        Destroy(GetComponent<ThirdPersonCharacter>());
        Destroy(GetComponent<ThirdPersonUserControl>());
        Destroy(GetComponent<Rigidbody>());
        Destroy(GetComponent<CapsuleCollider>());

        Camera.main.GetComponent<OrbitCamera>().isPlayerDead = true;

        if (GameObject.Find("_Controllers") != null) // applies to singleplayer
        {
            WeaponController wc = GameObject.Find("_Controllers").GetComponent<WeaponController>();

            wc.ScopeChangeHolder.SetActive(true);
            wc.RedDotScope.SetActive(false);
            wc.HolographScope.SetActive(false);
            wc.FourXScope.SetActive(false);

            wc.PlayerVisuals.SetActive(true);
        }

        GetComponent<PlayerFire>().enabled = false;
        
        // Play death animation
        GetComponent<Animator>().SetTrigger("Death");

        GameObject.Find("PlayerHitCollider").SetActive(false);

        // tags
        transform.tag = "DeadPlayer";

        if (GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline)
        {
            GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().SetObjTag(PhotonTargets.Others, transform.name, "Untagged");

            if(InventoryItemFunctions.DoesInventoryContainAnyItems(InventoryItemFunctions.GetInventoryItems(0)))
            {
                // The box spawns one unit above the body's position.
                Vector3 finalPos = transform.position + new Vector3(0f, 1f, 0f);

                GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().DeployBoxItems(PhotonTargets.MasterClient, finalPos, Quaternion.identity, InventoryItemFunctions.GetInventoryItemsString());
            }
        }
    }
}
