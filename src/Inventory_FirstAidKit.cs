/*
 * Defines the first aid kit as a stackable consumable of the FirstAid type.
 */
using UnityEngine;

public class Inventory_FirstAidKit : Inventory_Item {

	public Inventory_FirstAidKit()
		{
			ItemID= 178;
			ItemName= "First aid kit";
			PluralName = "First aid kit";
			ItemDescription= "Healing health kit.";  
			ItemMainUsageButton = string.Empty;
			ItemTexture= (Texture2D)Resources.Load("Images/Consumables/firstAid", typeof(Texture2D));	
			ItemIsStackable = true;					
			ItemAmount = 1;
			ItemDegradable = false;
			ItemMaxHealth = 0;
			CurrentHealth = 0;
			ItemWearable = false;
			InventoryItemTypeObject = InventoryItemType.FirstAid;
			ItemConsumable = true;
			// Compared with the painkillers (0 and 3), this kit has both a larger HungerHealAmount
			// (70) and a longer TimeToUse (7).
			HungerHealAmount = 70;
			TimeToUse = 7;
        }

}
