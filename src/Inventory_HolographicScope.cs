using UnityEngine;

/// <summary>
/// Scope item; its ItemName must keep matching the "Holographic scope" entry in each gun's
/// ScopesAllowed.
/// </summary>
public class Inventory_HolographicScope : Inventory_Item {

	public Inventory_HolographicScope() {
		ItemID = 182;
		ItemName = "Holographic scope";
		PluralName = "Holographic scope";
		ItemDescription = "Holographic scope"; // Item description
		ItemMainUsageButton = "";
		// The asset is called holographicSight, not HolographicScope.
		ItemTexture = (Texture2D)Resources.Load("Images/Equippables/Scopes/holographicSight",typeof(Texture2D));
		ItemIsStackable = false;
		ItemAmount = 1; // This is the amount the item is acquired at once
		ExperienceGainAmount = 48;
		ItemConsumable = false;
		ItemDegradable = false;
		ItemMaxHealth = 0;
		CurrentHealth = 0;
		
	}
	
	
	//	Set the specific animation speed for the item
	public override void setAnimParam() {
		animParam = 1.0f;
	}
}
