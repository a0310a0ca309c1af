/*
 * Shows the scope slot for the selected constant-inventory item when it is a gun, with the
 * attached scope's icon or an empty icon and an Attach or Detach label. AttachDetachScope opens
 * the Scopes window when nothing is attached, or else returns the attached scope to the inventory
 * and clears it, then redraws.
 */
using UnityEngine;

public class ScopeDisplayController : MonoBehaviour
{
	public GameObject ScopeDetailsHolder;
	public Texture2D EmptyScopeIcon;
	public Texture2D RedDotScopeIcon;
	public Texture2D HolographicScopeIcon;
	public Texture2D FourTimeScopeIcon;
	
	public GUITexture CurrentScopeTexture;
	public GUIText AttachText;
	
	private GunAmmoManager gunManager;
	
	void Start ()
	{
		gunManager = GameObject.Find("_Controllers").GetComponent<GunAmmoManager>();
	}
	
	public void RefreshDisplay()
	{
		Inventory_Item _item = InventoryItemFunctions.GetSelectedConstantInventoryItem();
		// Items that are not guns hide the whole scope panel; the gun's record comes from
		// GunAmmoManager by item name.
		if (_item.InventoryItemGunTypeObject != Inventory_Item.InventoryItemGunType.None)
		{
			Inventory_Item _gun = gunManager.FindGun(_item.ItemName);
			ScopeDetailsHolder.SetActive(true);
			if (_gun.CurrentScopeAttached == string.Empty)
			{
				CurrentScopeTexture.texture = EmptyScopeIcon;
				AttachText.text = "Attach";
			}
			else
			{
				CurrentScopeTexture.texture = InventoryItemList.getItemClass(_gun.CurrentScopeAttached).ItemTexture;
				AttachText.text = "Detach";
			}
		}
		else
		{
			ScopeDetailsHolder.SetActive(false);
		}
	}
	
	public void AttachDetachScope()
	{
		Inventory_Item _item = InventoryItemFunctions.GetSelectedConstantInventoryItem();
		Inventory_Item _gun = gunManager.FindGun(_item.ItemName);
		if (_gun.CurrentScopeAttached == string.Empty)
		{
			GameObject.Find ("_Manager").GetComponent<MainMenuManager>().ToggleWindowPanel(string.Empty, string.Empty, "Scopes", string.Empty);
		}
		else
		{
			Inventory_Item _scope = InventoryItemList.getItemClass(gunManager.FindGun(_item.ItemName).CurrentScopeAttached);
			// The scope item was resolved from its name before the field is cleared to empty.
			InventoryItemFunctions.AddItemToInventory(_scope, true);
			gunManager.FindGun(_item.ItemName).CurrentScopeAttached = string.Empty;
		}
		RefreshDisplay();
	}
}
