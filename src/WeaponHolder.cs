using System.Linq;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows one child object per held item, named "WORN_" plus the item name, and broadcasts local
/// changes through GameNetworking when one exists.
/// </summary>
public class WeaponHolder : MonoBehaviour
{

    public GameObject CurrentWeaponObject;

    public Inventory_Item CurrentWeapon;

    Transform _transform;

    public GameObject[] weaponObjectArray; // array of guns in hierarchy awaiting searching

    public GameObject ArrowHolder;

    string lastWeaponNameWorn = string.Empty;

    GameNetworking gameNetworking;

    void Awake()
    {

        _transform = transform; // find this objects transform informaiton

        // Without a "MULTIPLAYER" object gameNetworking stays null and every broadcast becomes a
        // no-op, so the holder also works offline.
        if(GameObject.Find("MULTIPLAYER") != null)
        {

            gameNetworking = GameObject.Find("MULTIPLAYER").GetComponent<GameNetworking>(); // find gamenetworking object is available

        }

        // Sized once from the child count; children added after Awake are never found by name.
        weaponObjectArray = new GameObject[_transform.childCount]; // create array for weapons

        FindAddAllWeapons(); // add all weapons to array

        // Starts with the empty item so that its "WORN_" child, if present, is the only active
        // one.
        CurrentWeapon = new Inventory_Empty();

        lastWeaponNameWorn = CurrentWeapon.ItemName; // the weapon last worn or attempted to become worn

      
        // locally sets the empty weapon for us to be worn
        CurrentWeaponObject = FindWeaponObjectByName("WORN_" + CurrentWeapon.ItemName);
        if (CurrentWeaponObject != null)
        {
            CurrentWeaponObject.SetActive(true);
        }

        // Sent directly here because WearWeapon skips names equal to lastWeaponNameWorn, which now
        // holds this name.
        TellAllPlayersNewWeaponWorn(CurrentWeapon.ItemName); // tell all other players our weapon
    
    }


    void FindAddAllWeapons()
    {

        int arrayi = 0;

        foreach(Transform child in _transform) //  loop through all the children of this object
        {

            weaponObjectArray[arrayi] = child.gameObject; //  now add the childs gameobject to the array
         
            weaponObjectArray[arrayi].SetActive(false); //  making sure the weapon is non active when we first add it just to be safe

            arrayi++; // iterate

        }

    }

    /// <summary>
    /// Exact, case-sensitive match; returns null when no child has the name, and callers then show
    /// nothing.
    /// </summary>
    GameObject FindWeaponObjectByName(string _name)
    {

        foreach(GameObject g in weaponObjectArray ) // loop through all objects that we have stored from the beginning
        {

            if (g.name == _name ) // if the name matches
            {

                return g; // return the gameobject itself

            }

        }

        return null; // return null if not found

    }

    /// <summary>
    /// isRequestByMe false means the call replays another player's choice, so it is never broadcast
    /// back; senderViewID is that player's PhotonView ID, or -1 when not given.
    /// </summary>
    public void WearWeapon(Inventory_Item _item, bool isRequestByMe = true, int senderViewID = -1)
    {

        /// **turn off old weapon**

        if (CurrentWeaponObject != null ) // whatever we where using before, if its not null then turn it off (SetActive false) : 
        {

            CurrentWeaponObject.SetActive(false);

        }

        /// **turn on the new weapon**

        CurrentWeapon = _item; // re def current weapon to whatever item is being parsed

        CurrentWeaponObject = FindWeaponObjectByName("WORN_" + _item.ItemName); // find this correct item object by name and turn it on

        /// **Send player data to the server to say we have a new weapon equipped**

        if (isRequestByMe == true)
        {

            // only send information if the weapon is allowed to be sent since strngiod weapons and stuff are not allowed for network to see
            if (CurrentWeapon.ItemName != lastWeaponNameWorn)
            {

                // Only these types are broadcast; other items are still shown locally.
                if (CurrentWeapon.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Empty ||
                       CurrentWeapon.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun ||
                          CurrentWeapon.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Tool ||
                            CurrentWeapon.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Bow)
                {

                    TellAllPlayersNewWeaponWorn(CurrentWeapon.ItemName); // tell all other players our NEW weapon

                }

            }

        }

        // Updated on every call, remote or filtered, so the next local change is compared against
        // whatever was last applied here.
        lastWeaponNameWorn = CurrentWeapon.ItemName; // set the last worn weapon as this weapon

        /// Activate the new weapon

        if (CurrentWeaponObject != null)
        {

            CurrentWeaponObject.SetActive(true);

        }

        // specificity for entire weapon holders // MULTIPLAYER

        if( isRequestByMe == true && CurrentWeapon.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun )
        {

            // uniquify the muzzle flashes atatched to the gun parented
            if (GameObject.Find("MuzzleFlash") != null)
            {

                // Renames only the first "MuzzleFlash" under the first Player-tagged object to
                // "MyFlash"; a later equip renames the next child still carrying the default name.
                Transform[] _trans = GameObject.FindWithTag("Player").GetComponentsInChildren<Transform>();

                foreach (Transform _t in _trans)
                {

                    if (_t.name == "MuzzleFlash")
                    {

                        _t.name = "MyFlash";
                        break;

                    }

                }

            }

        }
        else if (senderViewID != -1 && CurrentWeapon.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun) // if the player worn a gun and we have requested Their syncronisation
        {

            // Renames the sender's first "MuzzleFlash" to their view ID, e.g. "1001", giving each
            // remote gun's flash a unique name.
            GameObject _pObj = PhotonView.Find(senderViewID).gameObject;

            Transform[] _trans = _pObj.GetComponentsInChildren<Transform>();

            foreach (Transform _t in _trans)
            {

                if (_t.name == "MuzzleFlash")
                {

                    _t.name = senderViewID.ToString();
                    break;

                }

            }


        }

    }

    void TellAllPlayersNewWeaponWorn(string _weaponName)
    {

        if (gameNetworking != null)
        {

            gameNetworking.UpdatePlayerWeapon(_weaponName); // tell all players the current weapon held

        }

    }

}
