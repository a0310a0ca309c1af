/*
 * When the bar is shown, it refreshes the constant inventory display, equips the item in the
 * selected cell and clears any interactive object selected by the player's hit collider. Both
 * components are looked up once in Start, so ToggleVisible depends on Start having already run.
 */
using UnityEngine;
using System.Collections.Generic;

public class BottomBarConstantRelay : MonoBehaviour
{
    private ConstantInventoryPrefab invPrefab;
    private WeaponController wepController;

    private void Start()
    {
        invPrefab = GameObject.Find("ConstantInventory").GetComponent<ConstantInventoryPrefab>();
        wepController = GameObject.Find("_Controllers").GetComponent<WeaponController>();
    }

    public void ToggleVisible(bool _isVisible)
    {
        if (_isVisible)
        {
            invPrefab.Refresh();
            int selectedCellNum = invPrefab.SelectedCellNum;
            List<Inventory_Item> cInv = InventoryItemFunctions.GetInventoryItems(0);
            Inventory_Item tmpItem = cInv[selectedCellNum];
            wepController.WearWeapon(tmpItem);

            if (GameObject.Find("PlayerHitCollider") != null)
            {
                GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().DeselectInteractiveObject();
            }
        }
    }
}
