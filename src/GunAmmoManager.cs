using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The guns the player owns, one per name, each keeping its clip and fitted scope. FindGun gives
/// the stored gun itself, so a change made on it stays.
/// </summary>
public class GunAmmoManager : MonoBehaviour
{
    List<Inventory_Item> guns = new List<Inventory_Item>();

    /// <summary>
    /// A gun already kept under its name, such as one put in a container and taken back, keeps
    /// its clip and scope.
    /// </summary>
    public void AddNewGun(Inventory_Item _gun)
    {
        if (FindKeptGun(_gun.ItemName) == null)
        {
            guns.Add(_gun);
        }
    }

    public void RemoveGun(string _name)
    {
        guns.Remove(FindKeptGun(_name));
    }

    /// <summary>
    /// A gun that never went through AddNewGun, such as one in a loaded inventory, is added on
    /// first use with the clip it is made with.
    /// </summary>
    public Inventory_Item FindGun(string _name)
    {
        Inventory_Item gun = FindKeptGun(_name);
        if (gun == null)
        {
            gun = InventoryItemList.getItemClass(_name);
            guns.Add(gun);
        }
        return gun;
    }

    Inventory_Item FindKeptGun(string _name)
    {
        foreach (Inventory_Item g in guns)
        {
            if (g.ItemName == _name)
            {
                return g;
            }
        }
        return null;
    }

    public int GetCurrentAmmo(string _name)
    {
        return FindGun(_name).CurrentAmmoInClip;
    }

    public void DeductGunAmmo(string _name, int _amount)
    {
        FindGun(_name).CurrentAmmoInClip -= _amount;
    }

    public void SetGunAmmo(string _name, int _amount)
    {
        FindGun(_name).CurrentAmmoInClip = _amount;
    }

    public void ChangeScopeOnGun(string _name, string _scopeName)
    {
        FindGun(_name).CurrentScopeAttached = _scopeName;
    }
}
