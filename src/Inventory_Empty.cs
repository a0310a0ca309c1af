/*
 * Stands for an empty hand: a transparent texture, punch and kick animations, and an animParam
 * chosen at random as -1 or 1.
 */
using UnityEngine;

public class Inventory_Empty : Inventory_Item {

 	public Inventory_Empty()
		{
			ItemID= 0;
            ItemName= "empty";
            ItemDescription= string.Empty;
			ItemMainUsageButton = string.Empty;
            ItemTexture= (Texture2D)Resources.Load("Images/UI/Transparent", typeof(Texture2D));	
			ItemIsStackable = false;					
			ItemAmount = 1;
			ItemConsumable = false;	
			ItemMaxHealth = 0;
			CurrentHealth = 0;

			ItemWearable = true;

			WeaponAnimationState = "Punching";
			WeaponSecondaryAnimationState = "Kicking";
			fireTime = .9f;
			secondaryFireTime = .9f;
			// Random.value lies in [0, 1], so roughly half of all constructions get -1 and the
			// rest get 1.
			if (Random.value < .5) {
				animParam = -1;
			} else {
				animParam = 1;
			}  

			TagsUsableWith.Add("enemy");
			TagsUsableWith.Add("OtherPlayer");

        }

	/// <summary>
	/// Repeats the constructor's coin flip, so each call can switch animParam between -1 and 1.
	/// </summary>
	public override void setAnimParam()
	{
		if (Random.value < .5) {
			animParam = -1;
		} else {
			animParam = 1;
		} 
	}
}
