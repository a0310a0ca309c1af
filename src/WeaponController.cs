/*
 * Routes the player's actions with the selected constant inventory item to animations, inventory
 * changes, camera changes and networked damage. Those actions are using, eating, healing,
 * shooting, reloading, aiming, deploying and interacting. WearWeapon is the hub: it sets the
 * animator holding flags, spawns or destroys a deploy preview, hands the item to the scene's
 * WeaponHolder and records CurrentItem, which TriggerObject then switches on. One nextFire
 * timestamp is shared by TriggerObject, TryInteract and ReloadCurrentGun, so each action delays
 * the others. Gun hits are resolved by a raycast in DoGunRaycastDetection, and melee hits in
 * CheckRaycastCollisionAction after the swing animation ends. Damage to other players goes through
 * Photon custom properties and an RPC.
 */
using UnityEngine;
using UnitySampleAssets.Characters.ThirdPerson;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class WeaponController : MonoBehaviour {

	////////////////THIS SCRIPT MANAGES ALL ACTIONS THE PLAYER CAN DO WITH EQUIPPED WEAPONS/GUNS/CLOTHING ETC...
	///   The player can consume an item, use an empty slot, use an object in an empty slot or deploy an item which is deployable

	public static WeaponController instance;

	/// <summary>
	/// Stays null until WearWeapon runs with a non-null item, and TriggerObject does nothing while
	/// it is null. Gun, empty, smeltable and clothing items are stored here as a fresh
	/// Inventory_Empty, not as the inventory object itself.
	/// </summary>
	public Inventory_Item CurrentItem = null; //Current weapon or empty or item we are wearing

	/// <summary>
	/// Time.time before which most actions are refused. A reload at t=10 sets it to 12.2, so a shot
	/// at t=11 is ignored.
	/// </summary>
	private float nextFire = 0.0f; //Wait till next fire to do something
	private string lastAnimStr;

	private Transform playerTrans; //Set to our player
	private Transform camTrans;

	/// <summary>
	/// Set only by DoAnimation for the current item's fireTime. While it is true, a second
	/// DoAnimation does nothing and tools cannot start a swing.
	/// </summary>
	public bool isFiring; //Prevents firing still during animation

	/// <summary>
	/// At most one preview exists, because WearWeapon destroys the old one before loading another
	/// and also when a non-deployable item is worn.
	/// </summary>
	public  GameObject CurrentDeployingObject = null; //This is so we can see our deployable item in front of us to place it as a world object later

	/// <summary>
	/// Zero means no wear timer is running; Update charges durability each time Time.time passes
	/// this value.
	/// </summary>
	private float nextDamageWornItemTime; //Next time the worn item gets damaged

	public ThirdPersonCharacter playerController; //Reference to change animations

	public GameObject WorldMapPaperObject;
	public GameObject WorldMapObject;
	public GameObject crosshairObject;

	EnemyStatBar enemyStatBar;

    OrbitCamera OrbitCam;

	/// <summary>
	/// Holds per-gun clip state keyed by item name; firing, reloading and aiming read or change it.
	/// </summary>
	GunAmmoManager gunManager;

    //Multiplayer
    public float TimeToEndBonusDamage;

    /// <summary>
    /// Follows the selected slot's type, not CurrentItem. While it is true, Update shows the
    /// crosshair only when the player faces close to the camera direction.
    /// </summary>
    bool isWearingGun;
    /// <summary>
    /// Mirrors the crosshair's active state, so SetActive is only called when the state actually
    /// changes.
    /// </summary>
    bool isShowingCrosshair;

    /// <summary>
    /// Flipped only by ToggleAimGun. While it is true, Update turns the body toward the camera yaw,
    /// and WearWeapon switches it off before changing item.
    /// </summary>
    public bool isAimingGun;
    float aimSmoothVelocity;
    /// <summary>
    /// Smoothing time in seconds passed to SmoothDampAngle; smaller values turn the body faster.
    /// </summary>
    public float aimSmoothSpeed = .05f;

    /// <summary>
    /// Looked up by the object name MyFlash each time a gun is worn and set to null otherwise; each
    /// fired shot plays it.
    /// </summary>
    ParticleSystem currentWeaponMuzzleFlash;

    RpcHandler rpcHandler;

    public BloodFader bloodFadeOverlay;
    float t = 0f;
    Camera cam;

    PlayerDeath playerDeath;

    ScopeDisplayController scopeDisplay;

    public GameObject PlayerVisuals;

    public GameObject HolographScope;
    public GameObject RedDotScope;
    public GameObject FourXScope;

    /// <summary>
    /// Hidden while aiming and shown again when aiming ends.
    /// </summary>
    public GameObject ScopeChangeHolder;

    /// <summary>
    /// Local kill count shown in the PlayerKillsText object.
    /// </summary>
    int totalKills;

    /// <summary>
    /// Nickname of the last player this client counted as killed. A lethal hit on that same
    /// nickname is not counted again until someone else is killed.
    /// </summary>
    string lastPlayerKilled = string.Empty;

    /// <summary>
    /// Caches scene objects found by name (EnemyStatUI, MULTIPLAYER, ScopeSelected) and the main
    /// camera. Start relies on cam being set here, since Awake runs before Start.
    /// </summary>
    void Awake () {
		instance = this;
		gunManager = GetComponent<GunAmmoManager> ();
        enemyStatBar = GameObject.Find("EnemyStatUI").GetComponent<EnemyStatBar>();
        cam = Camera.main;
        OrbitCam = cam.GetComponent<OrbitCamera>();
        rpcHandler = GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>();
        scopeDisplay = GameObject.Find("ScopeSelected").GetComponent<ScopeDisplayController>();
    }

    /// <summary>
    /// Finds the Player-tagged object twice: once for its PlayerDeath, and once for its child
    /// PlayerVisuals, which ToggleAimGun hides while a scope is in use.
    /// </summary>
    private void Start()
    {
        camTrans = cam.transform;
        playerDeath = GameObject.FindWithTag("Player").GetComponent<PlayerDeath>();
        PlayerVisuals = GameObject.FindWithTag("Player").transform.Find("PlayerVisuals").gameObject;
    }

    /// <summary>
    /// Per-frame work in a fixed order: aim turning, player lookup, worn-item wear, then crosshair
    /// visibility. A dead player skips all of it.
    /// </summary>
    void Update ()
    {
        if (playerDeath.isDead)
            return;

        if(isAimingGun)
        {


            // The target yaw is the camera yaw plus 12 degrees. With the camera at 90, the body
            // eases toward 102 over roughly aimSmoothSpeed seconds.
            float yawAngle = camTrans.eulerAngles.y + 12f;
            Vector3 angles = playerTrans.eulerAngles;
            angles.y = Mathf.SmoothDampAngle(angles.y, yawAngle, ref aimSmoothVelocity, aimSmoothSpeed);
            playerTrans.eulerAngles = angles;


        }


		// While playerTrans is unset, each frame retries the lookup and calls WearWeapon with the
		// selected item, which returns early until a player exists. This puts the held item and
		// animator flags in step with the inventory once the player appears.
		if (playerTrans == null) {

			if (GameObject.FindWithTag ("Player") != null) {
				playerTrans = GameObject.FindWithTag ("Player").transform;
				playerController = GameObject.FindWithTag ("Player").GetComponent<ThirdPersonCharacter> ();
			} //Always check if not set

			WearWeapon (InventoryItemFunctions.GetSelectedConstantInventoryItem ());
			UIFunctions.RefreshConstantInventory ();

		}

        // Every ItemDegradableSecsPerDamage seconds of wearing, the selected item takes 20 damage;
        // at 5 seconds per damage, 15 seconds of wearing costs 60. A non-positive rate turns the
        // timer off by zeroing it.
        if (nextDamageWornItemTime != 0 && nextDamageWornItemTime < Time.time)
        {
            if (CurrentItem.ItemDegradableSecsPerDamage > 0) //lower is better. 1 would decrease the item every 1 second of being worn
            {
                InventoryItemFunctions.DamageUseInventoryItem(20); //20
                nextDamageWornItemTime = Time.time + CurrentItem.ItemDegradableSecsPerDamage;
            }
            else
                nextDamageWornItemTime = 0;
        }

        
        if(isWearingGun)
        {
            //Calculate angle of player and camera transform
            float angle = Mathf.DeltaAngle(playerTrans.rotation.eulerAngles.y, cam.transform.rotation.eulerAngles.y);

            if (angle > -60 && angle < 60)
            {
                if(isShowingCrosshair == false)
                {
                    isShowingCrosshair = true;
                    crosshairObject.SetActive(true);
                }
            }
            else
            {
                if(isShowingCrosshair)
                {
                    isShowingCrosshair = false;
                    crosshairObject.SetActive(false);
                }
            }


        }


        
    }

	/// <summary>
	/// Makes _item the held item, and the order matters. First it leaves aim mode so the camera is
	/// restored, then it makes sure the player references exist (returning with nothing changed
	/// otherwise). Next it cancels any consume progress, sets the animator flags and branches on
	/// item type. A null item clears CurrentItem but still refreshes the gun and UI state below.
	/// </summary>
	public void WearWeapon(Inventory_Item _item) { //Wear items
        if (playerDeath.isDead)
            return;

        if (isAimingGun)
        {
            ToggleAimGun();
        }

		if (playerController == null) {
			if (GameObject.FindWithTag ("Player") != null) {
				playerTrans = GameObject.FindWithTag ("Player").transform;
				playerController = GameObject.FindWithTag ("Player").GetComponent<ThirdPersonCharacter> ();
			} else {
				return;
			}

		} //Always check if not set

        GameObject.Find("ConsumeUI").GetComponent<ConsumeUI>().CancelProgress();

        //Check for rifle or pistol animations
        if (InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Rifle ||
            InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.AKG ||
            InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.UMP ||
            InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.M169A ||
            InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.MTARZ ||
            InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.HeavySniper)
        {
            // The holding flags are taken from the selected constant inventory item, not from
            // _item. Rifle-class and pistol-class types set one flag each, and any other type
            // clears both.
            playerController.m_Animator.SetBool("HoldingRifle", true);
        }
        else
        {
            playerController.m_Animator.SetBool("HoldingRifle", false);
        }

        //Pistol animations
        if(InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Pistol ||
            InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Uzi ||
            InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.HeavyGlock)
        {
            playerController.m_Animator.SetBool("HoldingPistol", true);
        }
        else
        {
            playerController.m_Animator.SetBool("HoldingPistol", false);
        }


        // Resets any zoom that ToggleAimGun may have set.
        cam.fieldOfView = 60;

        string lastDeployableItemName = string.Empty;

        if (_item == null) {
			CurrentItem = null;
        } else {
			UIFunctions.DoActionButtonDisplay (_item);
            // These types, and guns further down, are replaced by a new Inventory_Empty, which is
            // what WeaponHolder receives and CurrentItem stores.
            if (_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Empty || _item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Smeltable
                || _item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing) { //Nullify
				lastDeployableItemName = _item.ItemName;
				_item = new Inventory_Empty ();
			} else if (_item.ItemWearable) { //Clothing/weapon

				// Starts the timer that Update checks; items with a zero or negative rate leave
				// nextDamageWornItemTime as it was.
				if (_item.ItemDegradableSecsPerDamage > 0) { //Some items don't degrade...
					nextDamageWornItemTime = Time.time + _item.ItemDegradableSecsPerDamage;
				}

			} else if (_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Deployable) { //Instantiate a model to this players position which will place it when we use the item

                if (CurrentDeployingObject != null) //Prevent instantiating more than 1 model at a time
					Destroy (CurrentDeployingObject);

                // The preview is loaded from Prefabs/Deployables/Deployable_ plus the item name,
                // so an item named Box loads Deployable_Box.
                CurrentDeployingObject = Instantiate(Resources.Load("Prefabs/Deployables/Deployable_" + _item.ItemName, typeof(GameObject))) as GameObject;

                // For building pieces, reveals the snap target boxes the piece can attach to. Only
                // the first matching snap flag, checked in the order wall, panel side, foundation,
                // panel, is handled, and that branch first hides whatever was revealed before.
                if (CurrentDeployingObject.GetComponent<Deployable_BuildingComponent>() != null)
                {
                    Deployable_BuildingComponent buildingDeployableComponent = CurrentDeployingObject.GetComponent<Deployable_BuildingComponent>();

                    //Show the colliders only for the object that supports building

                    if (buildingDeployableComponent.SnapToWallColliders && lastCollidersVisible != "wall")
                    {
                        lastCollidersVisible = "wall";

                        HideVisibleColliders();

                        //Get and show the wall colliders that are nearby only, the object should be snapping to those walls,
                        //usually handmade or factory objects
                        GameObject[] onWorldColliders = GameObject.FindGameObjectsWithTag("BuildingWood");

                        for (int i = 0; i < onWorldColliders.Length; i++)
                        {
                            if (onWorldColliders[i].name == "FoundationWallBox" && Vector3.Distance(playerTrans.position, onWorldColliders[i].transform.position) < 50f)
                            {
                                onWorldColliders[i].GetComponent<Collider>().enabled = true;
                                onWorldColliders[i].GetComponent<Renderer>().enabled = true;
                                currentVisibleColliders.Add(onWorldColliders[i]);
                            }
                        }
                    }
                    else if(buildingDeployableComponent.SnapToPanelSides && lastCollidersVisible != "panel")
                    {
                        lastCollidersVisible = "panel";

                        HideVisibleColliders();

                        //Same as above but panel first

                        GameObject[] onWorldColliders = GameObject.FindGameObjectsWithTag("BuildingWood");

                        for (int i = 0; i < onWorldColliders.Length; i++)
                        {
                            // Same scan as the wall case, matching objects named PanelSideBox.
                            if (onWorldColliders[i].name == "PanelSideBox" && Vector3.Distance(playerTrans.position, onWorldColliders[i].transform.position) < 50f)
                            {
                                onWorldColliders[i].GetComponent<Collider>().enabled = true;
                                onWorldColliders[i].GetComponent<Renderer>().enabled = true;
                                currentVisibleColliders.Add(onWorldColliders[i]);
                            }
                        }
                    }
                    else if(buildingDeployableComponent.SnapToFoundationColliders && lastCollidersVisible != "foundation")
                    {
                        lastCollidersVisible = "foundation";

                        HideVisibleColliders();

                        //Same as above

                        GameObject[] onWorldColliders = GameObject.FindGameObjectsWithTag("BuildingWood");

                        for (int i = 0; i < onWorldColliders.Length; i++)
                        {
                            // Same scan again, matching objects named FoundationSide.
                            if (onWorldColliders[i].name == "FoundationSide" && Vector3.Distance(playerTrans.position, onWorldColliders[i].transform.position) < 50f)
                            {
                                onWorldColliders[i].GetComponent<Collider>().enabled = true;
                                onWorldColliders[i].GetComponent<Renderer>().enabled = true;
                                currentVisibleColliders.Add(onWorldColliders[i]);
                            }
                        }
                    }
                    else if(buildingDeployableComponent.SnapToPanel && lastCollidersVisible != "none")
                    {
                        // Panel snapping reveals nothing; this branch only hides boxes that an
                        // earlier piece revealed.
                        lastCollidersVisible = "none";

                        HideVisibleColliders();
                    }
                }
                




            } else if (_item.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun) { //Gun
				lastDeployableItemName = _item.ItemName;
				_item = new Inventory_Empty ();
			}

            // Any non-deployable result ends placement: the preview is destroyed and any revealed
            // boxes are hidden.
            if(_item.InventoryItemTypeObject != Inventory_Item.InventoryItemType.Deployable)
            {

                if (CurrentDeployingObject != null) //Destroy our deployment model we instantiated
                {
                    Destroy(CurrentDeployingObject);
                    CurrentDeployingObject = null;

                    if (currentVisibleColliders.Count > 0)
                        HideVisibleColliders();
                }


                if(GameObject.Find("WeaponHolder") == null)
                {
                    // Without a WeaponHolder in the scene the method stops here. CurrentItem, the
                    // crosshair state and the ammo, scope and clothing UI are then left as they
                    // were.
                    return;
                }

                if (GameObject.Find("WeaponHolder").GetComponent<WeaponHolder>() != null)
                {
                    GameObject.Find("WeaponHolder").GetComponent<WeaponHolder>().WearWeapon(_item, true); //Actually show the held weapon/instantiate it
                }
                    
            }

           

            // Also set for deployables, so TriggerObject's deploy branch sees the inventory item
            // while its preview exists.
            CurrentItem = _item; //Item defined by class instance
		}

        // Gun state again follows the selected slot. Wearing a gun turns the crosshair on at once,
        // and Update later hides it when the player turns away from the camera.
        if (InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun)
        {
            isWearingGun = true;
            isShowingCrosshair = true;
            crosshairObject.SetActive(true);
            //Find Gun Particle Effect
            currentWeaponMuzzleFlash = GameObject.Find("MyFlash").GetComponent<ParticleSystem>();
        }
        else
        {
            isWearingGun = false;
            isShowingCrosshair = false;
            crosshairObject.SetActive(false);
            currentWeaponMuzzleFlash = null;
        }

        scopeDisplay.RefreshDisplay();

		UIFunctions.DoAmmoInfoText ();
		UIFunctions.DoClothingWearButton ();

	}

    /// <summary>
    /// Name of the snap mode a WearWeapon branch last revealed. Each snap branch runs only when
    /// this differs from its own mode name, and HideVisibleColliders sets it back to empty.
    /// </summary>
    string lastCollidersVisible = string.Empty;

    /// <summary>
    /// Boxes currently enabled for snapping, kept until HideVisibleColliders disables them and
    /// clears the list.
    /// </summary>
    List<GameObject> currentVisibleColliders = new List<GameObject>();

    /// <summary>
    /// Disables the collider and renderer on every revealed box, then forgets them all.
    /// </summary>
    private void HideVisibleColliders()
    {
        lastCollidersVisible = string.Empty;

        for (int i = 0; i < currentVisibleColliders.Count; i++)
        {
            currentVisibleColliders[i].GetComponent<Collider>().enabled = false;
            currentVisibleColliders[i].GetComponent<Renderer>().enabled = false;
        }

        currentVisibleColliders.Clear();
    }

	/// <summary>
	/// Dispatches a click by CurrentItem's type. Only the default-animation group uses the
	/// secondary click, the deployable branch acts on either click, and the other groups act on
	/// primary only.
	/// </summary>
	public void TriggerObject(bool primary) { //Called when left/right click, begins an action
        if (playerDeath.isDead)
            return;

		if (CurrentItem == null)
			return;

        if (playerDeath.isDead)
            return;

        if (CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Empty ||
            (CurrentItem.isCookable /*Foil wrapping*/ && CurrentItem.InventoryItemTypeObject != Inventory_Item.InventoryItemType.ConsumableDrink)
            || CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Smeltable
            || CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Clothing) { //Some items have an animation that is not default, like gathering vegetables
			// animParam is read before setAnimParam is called, so DoAnimation receives the value
			// as it stood before that call. The one-second nextFire stops the animation from
			// restarting every frame.
			if (Time.time > nextFire && primary) {
                float animStr = CurrentItem.animParam;
                CurrentItem.setAnimParam();
				StartCoroutine (DoAnimation (CurrentItem.WeaponAnimationState, animStr));
				nextFire = Time.time + 1f; //Prevents constant animation
			} else if (Time.time > nextFire && !primary) {
                float animStr = CurrentItem.animParam;
                CurrentItem.setAnimParam();
                StartCoroutine(DoAnimation(CurrentItem.WeaponSecondaryAnimationState, animStr));
				nextFire = Time.time + 1f; //Prevents constant animation
			}
		} else if (CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.ConsumableFood
		          || CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.ConsumableDrink) { //Eat/Drink

			// Consuming is allowed once per second. Drinks are announced as water and food by its
			// name, and HungerHealAmount goes to hunger for food and thirst for drinks.
			if (Time.time > nextFire && primary) {
				nextFire = Time.time + 1f; //Prevents constant consume

                string ItemConsumed = "water";

				if (CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.ConsumableFood) { //Food/Meat
					ItemConsumed = CurrentItem.ItemName;
				}

				ChatFunctions.AddChatMessage ("game", Languages.instance.Translate("You consumed") + " " + ItemConsumed + ".");

				if(CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.ConsumableFood) { //Food/Meat
					PlayerFunctions.AddPlayerHunger(CurrentItem.HungerHealAmount); // Food has no healing
					UIFunctions.UpdatePlayerProgressBars(); //Update the UI bars for our player, shows max, heal and current
				} else if(CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.ConsumableDrink) { //Drink 
					PlayerFunctions.AddPlayerThirst(CurrentItem.HungerHealAmount);
					UIFunctions.UpdatePlayerProgressBars(); //Update the UI bars for our player, shows max, heal and current
				}

                // The item takes 1 damage, then WearWeapon re-reads the slot so the hands match
                // whatever the slot now holds.
                InventoryItemFunctions.DamageUseInventoryItem(1);

                WearWeapon(InventoryItemFunctions.GetSelectedConstantInventoryItem()); //Call again and check if empty

				UIFunctions.RefreshConstantInventory();

			}

		} else if (CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.FirstAid
        || CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Painkillers) { //First Aid

			if (Time.time > nextFire && primary) {
				nextFire = Time.time + 1f; //Prevents constant consume
                // First aid and painkillers are not applied here; ConsumeUI runs a progress, and
                // WearWeapon cancels it on any item change.
                GameObject.Find("ConsumeUI").GetComponent<ConsumeUI>().StartProgress(CurrentItem);
			}

		} else if (CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Gun && primary) { //Shooting
			// With an empty clip, a click only pushes nextFire 2 seconds ahead and fires nothing.
			if (gunManager.GetCurrentAmmo(InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName) < 1) {
				if (Time.time > nextFire) {
					nextFire = Time.time + 2f; //Prevents constant consume
				}
			} else {
				if (Time.time > nextFire) {
					// A shot happens in this order: deduct one round, refresh the ammo text, play
					// the sound and animator trigger for the gun class, play the flash, then set
					// nextFire from fireTime. A fireTime of 0.1 allows at most about ten shots per
					// second.
					gunManager.DeductGunAmmo (InventoryItemFunctions.GetSelectedConstantInventoryItem ().ItemName, 1);
					UIFunctions.DoAmmoInfoText ();

					string ShouldShootStr = string.Empty;

                    if (CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Rifle 
                        || CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.AKG
                        || CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.UMP
                        || CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.HeavySniper
                        || CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.MTARZ
                        || CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.M169A) { //Rifle shooting sound

                        BulletEffectsSoundsManager.instance.PlayMyRifleShotSound(playerTrans.position);

                        ShouldShootStr = "ShootRifle";

                    } else if (CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Pistol
                        || CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Uzi
                        || CurrentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.HeavyGlock)
                    { //Pistol shooting sound

                        BulletEffectsSoundsManager.instance.PlayMyPistolShotSound(playerTrans.position);

                        ShouldShootStr = "ShootPistol";
                    }

                    playerController.m_Animator.SetTrigger(ShouldShootStr);
                    currentWeaponMuzzleFlash.Play();


					nextFire = Time.time + CurrentItem.fireTime;

                    // The round and sound are spent regardless of facing. The hit test, with its
                    // recoil and network bullet message, runs only within the same 60-degree
                    // window Update uses for the crosshair.
                    float angle = Mathf.DeltaAngle(playerTrans.rotation.eulerAngles.y, cam.transform.rotation.eulerAngles.y);

                    //Only do raycast detection if the player is facing the way of the gun
                    if(angle > -60 && angle < 60)
                        DoGunRaycastDetection();
		
                }
			}
		} else if (CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Tool) { //Spade, Hoe, Axe, Pickaxe

			// Tools also wait for isFiring, so a new swing cannot start until the previous
			// animation and its hit check finish.
			if (Time.time > nextFire && primary && !isFiring) {
                float animStr = CurrentItem.animParam;
                CurrentItem.setAnimParam();
                StartCoroutine (DoAnimation (CurrentItem.WeaponAnimationState, animStr));
				nextFire = Time.time + 0.9f; //Prevents constant animation 
			}

		} else if (CurrentItem.InventoryItemTypeObject == Inventory_Item.InventoryItemType.Deployable) { //Deployable

			//The item in our hand should have an object prepared which follows us and stays on top of the ground, we call it then to deploy it and save it to the
			//main gameobject prefab attached to networked object. Then destroy our temporary object.

			if (Time.time < nextFire)
				return;

			// The cave check comes first, and a refusal still costs 1.5 seconds.
			if (GameObject.Find ("MEMORY").GetComponent<MultiplayerMemory> ().IsInCave) {
				ChatFunctions.AddChatMessage ("game", "You cannot deploy in caves.");
				nextFire = Time.time + 1.5f;
				return;
			}

			// Placement is tried only while a preview exists. nextFire is set before TryDeploy, so
			// a refused placement also waits 1.5 seconds.
			if (CurrentDeployingObject != null) { //Save

				nextFire = Time.time + 1.5f;

				if (CurrentDeployingObject.GetComponent<DeployableObjectController>().TryDeploy()) { //Enough checks passed
                    DeployableObjectController otherControllerScr = CurrentDeployingObject.GetComponent<DeployableObjectController>();

                    

                    // The master client receives the item name, the preview's last snapped
                    // position and rotation, and whether the object can store items; this client
                    // does not create the world object here.
                    GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().DeployObj(PhotonTargets.MasterClient, CurrentItem.ItemName, otherControllerScr.GetLastSnappedPos(), otherControllerScr.GetLastSnappedRotation(), CurrentItem.CanStoreItems);

					// One unit is removed from the selected cell of inventory 0, and the
					// serialized result is written to MultiplayerMemory.PlayerInventory.
					List<Inventory_Item> itemsCache = InventoryItemFunctions.RemoveInventoryItemAtSlotNumber (InventoryItemFunctions.GetInventoryItems (0), InventoryItemFunctions.GetSelectedConstantInventoryCellNum (), 1);
					MultiplayerMemory.instance.PlayerInventory = InventoryItemFunctions.ParseInventoryItemsToString (itemsCache);

					UIFunctions.RefreshConstantInventory ();

					Destroy (CurrentDeployingObject);
					CurrentDeployingObject = null;

 

					// With units left in the slot, WearWeapon spawns a fresh preview. The old
					// preview was already destroyed and nulled above, so WearWeapon's own cleanup
					// skips hiding the boxes; for an emptied slot they are hidden on the next
					// line.
					WearWeapon (InventoryItemFunctions.GetSelectedConstantInventoryItem ()); //Call again and check if empty [destroy current hand item (deployed)]

                    if (InventoryItemFunctions.GetSelectedConstantInventoryItem().ItemName == "empty")
                        HideVisibleColliders();

                    
				} else {
					ChatFunctions.AddChatMessage ("game", Languages.instance.Translate("You cannot place this here") + ".");
				}

			}

		}
	}

	/// <summary>
	/// A primary click activates the object PlayerHitCollider is touching, and a secondary click
	/// takes it. Each waits for the shared cooldown and then sets it one second ahead.
	/// </summary>
	public void TryInteract(bool primary) { //Right click and hold
        if (playerDeath.isDead)
            return;

		if (nextFire < Time.time && primary) {
			
			nextFire = Time.time + 1.0f;

			if (GameObject.Find ("PlayerHitCollider") != null) {

				if (GameObject.Find ("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController> ().currentCollidingObject != null) {
					// Touching the object named Daylight Water clears the cooldown, so repeated
					// activation is not throttled.
					if (GameObject.Find ("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController> ().currentCollidingObject.name == "Daylight Water") { //Don't add a delay for data, not ideal but works
						nextFire = 0f; //Sets right away next frame
					}
				}

				GameObject.Find ("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController> ().ActivateObject (); //Activate
			}

		} else if (nextFire < Time.time && !primary) {
			nextFire = Time.time + 1f;

			if (GameObject.Find ("PlayerHitCollider") != null) {
				GameObject.Find ("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController> ().TakeObject (); //Take
				// Refreshes the action button so it reflects the selected slot after the take.
				UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
			}

		}
	}

	/// <summary>
	/// Drives an animator float for the item's fireTime and does nothing if an animation is already
	/// running. After resetting the float to 0, it runs CheckRaycastCollisionAction, so melee hits
	/// land at the end of the swing rather than at the click.
	/// </summary>
	public IEnumerator DoAnimation(string str, float param) { //Allow adding a timer to animations with animParams to see how fast they had been pressed depending on a mini game.
		if (!isFiring) {
			isFiring = true;
            playerController.m_Animator.SetFloat(str, param); //Does animation on our player, sets floats on our player anim string
			yield return new WaitForSeconds (CurrentItem.fireTime);
            playerController.m_Animator.SetFloat(str, 0f); //Disables no matter if it was cancelled
			isFiring = false;

			CheckRaycastCollisionAction (); //CHECKS FOR object tree when a gas canister finishes its pour animation.
		}

		StopCoroutine (DoAnimation (str, 0f)); //BUGFIX FOR 999 or whatever amounts getting applied for some reason to an animation
		yield return null;
	}

    /// <summary>
    /// Casts a ray from the screen centre up to 3000 units. Each call, hit or miss, lowers the
    /// orbit camera's pitch objective by 0.5 to 1 as recoil.
    /// </summary>
    void DoGunRaycastDetection()
    {
        Ray ray = cam.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));

        OrbitCam._pitchObjective -= UnityEngine.Random.Range(0.5f, 1f); //Recoil for the rifles

		float distanceOfHit = 0.0f;
		string tagOfCollider = string.Empty;
		string nameOfCollider = string.Empty;
		Vector3 originalTransformPosition = Vector3.zero;
		Vector3 positionHit = Vector3.zero;

		RaycastHit hit;
        if (Physics.Raycast(ray.origin, ray.direction, out hit, 3000f)) { //Player range

			var character = hit.collider;

			distanceOfHit = hit.distance;
			tagOfCollider = hit.collider.tag;
			nameOfCollider = hit.collider.name;
			originalTransformPosition = hit.collider.transform.position;
			positionHit = hit.point;

            int damageAmount = CurrentItem.DamageAmount;

            // Damage applies only to tags listed in the item's TagsUsableWith. An enemy goes to
            // DamageAnimal as shot; a PlayerHead hit is redirected to the parent's collider at
            // double damage (25 becomes 50) and flagged as a headshot; any other listed tag is
            // treated as a player.
            if (CurrentItem.TagsUsableWith.Contains(tagOfCollider))
            {


                if (tagOfCollider == "enemy")
                { //Hit the animal

					DamageAnimal(character, damageAmount, false, true);

				}
                else if(tagOfCollider == "PlayerHead")
                {
					character = character.transform.parent.GetComponent<Collider> (); // Get its main Collider

					damageAmount *= 2;
                    DamageOtherPlayer(character, damageAmount, true);
                }
                else
                {
                    DamageOtherPlayer(character, damageAmount);
                }


            }

		}

        // Also runs on a miss, with the hit point left at Vector3.zero and an empty name and tag.
        // The returned effect id and the shooter's position are sent to the other players.
        int particleForceID = BulletEffectsSoundsManager.instance.DoParticleEffects(positionHit, nameOfCollider, tagOfCollider);

        rpcHandler.TellOtherPlayersBulletData(PhotonTargets.Others, playerTrans.position, positionHit, particleForceID);

	}

	/// <summary>
	/// Resolves the end of a melee animation, and only for items whose selected slot is melee
	/// range. It first uses the object PlayerHitCollider is touching, and only if that handles
	/// nothing does it cast a 30-unit centre ray to look for building parts.
	/// </summary>
	void CheckRaycastCollisionAction() { //Collide with object with an item
        
        if(InventoryItemFunctions.GetSelectedConstantInventoryItem().InventoryItemRangeType == Inventory_Item.InventoryRangeType.Melee)
        { //This is a bug fix so a rifle item doesn't attempt to collide with other objects, far range items will collide regardless
            bool hitCollider = false;

            if (GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject != null)
            {
                Collider currentCollider = GameObject.Find("PlayerHitCollider").GetComponent<PlayerHitColliderInteractionController>().currentCollidingObject.GetComponent<Collider>();

                string tagOfCollider = currentCollider.tag;
                // The tag must be listed in TagsUsableWith. Trees, rocks, other players and
                // animals cost a degradable item 30 durability per hit, while fire cooks without
                // wear.
                if (CurrentItem.TagsUsableWith.Contains(tagOfCollider))
                {
                    if (tagOfCollider == "tree")
                    {
                        currentCollider.GetComponent<Tree>().UseObject();
                        hitCollider = true;

                        if (CurrentItem.ItemDegradable)
                        {
                            int cocaineFumes = 30;
                            InventoryItemFunctions.DamageUseInventoryItem(cocaineFumes);
                        }
                    }
                    else if (tagOfCollider == "rock")
                    {
                        currentCollider.GetComponent<Rock>().UseObject();
                        hitCollider = true;

                        if (CurrentItem.ItemDegradable)
                        {
                            int cocaineFumes = 30;
                            InventoryItemFunctions.DamageUseInventoryItem(cocaineFumes);
                        }
                    }
                    else if (tagOfCollider == "OtherPlayer")
                    {
                        hitCollider = true;
                        if (CurrentItem.ItemDegradable)
                        {
                            int cocaineFumes = 30;
                            InventoryItemFunctions.DamageUseInventoryItem(cocaineFumes);
                        }

                        int damageAmount = CurrentItem.DamageAmount;
                        DamageOtherPlayer(currentCollider, damageAmount);

                    }
                    else if (tagOfCollider == "enemy")
                    {
                        Debug.Log("HitAnimal");
                        hitCollider = true;
                        if (CurrentItem.ItemDegradable)
                        {
                            int cocaineFumes = 30;
                            InventoryItemFunctions.DamageUseInventoryItem(cocaineFumes);
                        }

                        int damageAmount = CurrentItem.DamageAmount;
                        DamageAnimal(currentCollider, damageAmount);
                    }
                    else if (tagOfCollider == "fire")
                    {
                        currentCollider.GetComponent<Fire_Cook>().TryCook();
                        hitCollider = true;
                    }
                }
            }
            if (!hitCollider)
            {
                Ray ray = cam.ScreenPointToRay(new Vector3(Screen.width / 2, Screen.height / 2, 0));

                RaycastHit hit;
                if (Physics.Raycast(ray.origin, ray.direction, out hit, 30.0f))
                { //Player range

                    Debug.DrawRay(ray.origin, ray.direction * 10);

                    float distanceOfHit = hit.distance;
                    string tagOfCollider = hit.collider.tag;
                    Collider hitCollider2 = hit.collider; //Select certain areas on the object

                    // The ray may reach 30 units, but the struck part's transform must be within 6
                    // units of the player, so buildings far off in view cannot be hit.
                    float distanceToPlayer = 6f;

                    //Player should be nearby the hit box
                    if (CurrentItem.TagsUsableWith.Contains(tagOfCollider) && Vector3.Distance(playerTrans.position, hitCollider2.transform.position) < distanceToPlayer)
                    {
                        if (tagOfCollider == "BuildingFoundation")
                        {
                            hitCollider = true;

                            GameObject buildingMainParent = null;

                            // Damage goes to the BuildingDamageObject on the parent, or on the
                            // struck object itself when it has no parent.
                            if (hitCollider2.transform.parent == null) //Happens on residences
                            {
                                buildingMainParent = hitCollider2.gameObject;
                            }
                            else
                            {
                                buildingMainParent = hitCollider2.transform.parent.gameObject;
                            }

                            buildingMainParent.GetComponent<BuildingDamageObject>().UseObject();

							if (CurrentItem.ItemDegradable) {
								int cocaineFumes = 30;
								InventoryItemFunctions.DamageUseInventoryItem (cocaineFumes);
							}
                        }
                        else if (tagOfCollider == "BuildingWood")
                        {
                            hitCollider = true;

                            GameObject buildingMainParent = null;

                            if (hitCollider2.transform.parent == null) //Happens on residences
                            {
                                buildingMainParent = hitCollider2.gameObject;
                            }
                            else
                            {
                                buildingMainParent = hitCollider2.transform.parent.gameObject;
                            }

                            buildingMainParent.GetComponent<BuildingDamageObject>().UseObject();

							if (CurrentItem.ItemDegradable) {
								int cocaineFumes = 30;
								InventoryItemFunctions.DamageUseInventoryItem (cocaineFumes);
							}
                        }
                    }
                }
            }


        }


	}

	/// <summary>
	/// Refills the selected gun's clip from the first bullet-type stack. nextFire is set 2.2
	/// seconds ahead before any check, so even a refused reload blocks firing for that time.
	/// </summary>
	public void ReloadCurrentGun() {
		nextFire = Time.time + 2.2f;

		Inventory_Item currentItem = InventoryItemFunctions.GetSelectedConstantInventoryItem ();

		if (InventoryItemFunctions.CheckForFirstItemByItemAmmoType (Inventory_Item.InventoryAmmoType.Bullet).ItemName == "empty") {
			return;
		}

		int firstItemInInventoryToUseBullet = InventoryItemFunctions.CheckForFirstItemByItemAmmoType (Inventory_Item.InventoryAmmoType.Bullet).ItemAmount;
		// The need is clip size minus rounds loaded: a 30-round clip holding 12 needs 18. A stack
		// of 50 then fills the clip to 30 and removes 18 bullets; a stack of 7 sets 19 and removes
		// 7.
		int currentGunNeedsAmmoToReload = gunManager.FindGun (currentItem.ItemName).MaxAmmoPerClip - gunManager.FindGun (currentItem.ItemName).CurrentAmmoInClip;

		if (currentGunNeedsAmmoToReload == 0) {
			return;
		}

		if (firstItemInInventoryToUseBullet == 0) {
			return;
		}

        string reloadStr = string.Empty;

        if (currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Rifle
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.UMP
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.AKG
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.MTARZ
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.HeavySniper
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.M169A)
        { //Rifle reload animation
            reloadStr = "ReloadRifle";

        }
        else if (currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Pistol
            || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Uzi
            || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.HeavyGlock)
        { //Pistol reload animation

            reloadStr = "ReloadPistol";
        }


        // The reload animation is triggered before ammo moves, and the transfer below happens at
        // once, not at the end of the animation.
        playerController.m_Animator.SetTrigger (reloadStr);


		if (firstItemInInventoryToUseBullet >= currentGunNeedsAmmoToReload) {
			gunManager.SetGunAmmo (currentItem.ItemName, currentItem.MaxAmmoPerClip);
            InventoryItemFunctions.DeductAnItem (InventoryItemFunctions.CheckForFirstItemByItemAmmoType (Inventory_Item.InventoryAmmoType.Bullet).ItemName, currentGunNeedsAmmoToReload);
        } else {
            gunManager.SetGunAmmo (currentItem.ItemName, gunManager.FindGun (currentItem.ItemName).CurrentAmmoInClip + firstItemInInventoryToUseBullet);
            InventoryItemFunctions.DeductAnItem (InventoryItemFunctions.CheckForFirstItemByItemAmmoType (Inventory_Item.InventoryAmmoType.Bullet).ItemName, firstItemInInventoryToUseBullet); 
		}

		UIFunctions.DoAmmoInfoText ();


	}

    /// <summary>
    /// Flips aim mode and reconfigures the animator, camera and overlays. Without a scope, aiming
    /// shows the crosshair, zooms to the item's GunRangeZoom and pulls the orbit camera to distance
    /// 2 with a lower offset. With a scope, the FOV follows the scope name and the player model is
    /// hidden.
    /// </summary>
    public void ToggleAimGun()
    {
        isAimingGun = !isAimingGun;

        Inventory_Item currentItem = InventoryItemFunctions.GetSelectedConstantInventoryItem();

        string aimStr = string.Empty;

        if (currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Rifle
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.UMP
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.AKG
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.MTARZ
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.M169A
           || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.HeavySniper)
        { //Rifle aiming animation
            aimStr = "AimingRifle";



        }
        else if (currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Pistol
            || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.Uzi
            || currentItem.InventoryItemGunTypeObject == Inventory_Item.InventoryItemGunType.HeavyGlock)
        { //Pistol aiming animation

            aimStr = "AimingPistol";
        }

        if (isAimingGun)
        {
            if(playerTrans == null)
            {
                playerTrans = GameObject.FindWithTag("Player").transform;
            }
            playerController.m_Animator.SetBool(aimStr, true);
            string scopeAttached = gunManager.FindGun(currentItem.ItemName).CurrentScopeAttached;

            ScopeChangeHolder.SetActive(false);

            if(scopeAttached == string.Empty)
            {
                crosshairObject.SetActive(true);
                cam.fieldOfView = currentItem.GunRangeZoom;
                OrbitCam.DEFAULT_DISTANCE = 2;
                OrbitCam.SetTargetOffset(new Vector3(0.65f, 2.1f, -0.4f));
                //Gunzoom
                float gunSens = (5 + 100 * PlayerPrefs.GetFloat("AimingSensitivity"));

                OrbitCam.MOUSE_SENSITIVITY = gunSens;
            }
            else
            {
                //Hide our player visuals, we have scopes that are shown
                crosshairObject.SetActive(false);
                float gunSens = (5 + 100 * PlayerPrefs.GetFloat("AimingSensitivity"));

                OrbitCam.MOUSE_SENSITIVITY = gunSens;


                // The scope is matched by exact name: red dot and holographic give FOV 30, and 4x
                // gives 10. An unrecognised name leaves the FOV unchanged but still hides the
                // player model.
                if (scopeAttached == "Red dot scope")
                {
                    cam.fieldOfView = 30;

                    RedDotScope.SetActive(true);
                }
                else if (scopeAttached == "Holographic scope")
                {
                    cam.fieldOfView = 30;

                    HolographScope.SetActive(true);
                }
                else if (scopeAttached == "4x scope")
                {
                    cam.fieldOfView = 10;

                    FourXScope.SetActive(true);
                }

                PlayerVisuals.SetActive(false);
            }
        }
        else
        {
            // Both aim flags are cleared whatever the gun class, and all scope overlays are
            // hidden, so leaving aim resets the view even if the selected item changed meanwhile.
            playerController.m_Animator.SetBool("AimingRifle", false);
            playerController.m_Animator.SetBool("AimingPistol", false);
            cam.fieldOfView = 60;
            ScopeChangeHolder.SetActive(true);

            RedDotScope.SetActive(false);
            HolographScope.SetActive(false);
            FourXScope.SetActive(false);
            PlayerVisuals.SetActive(true);
            OrbitCam.DEFAULT_DISTANCE = 3;
            OrbitCam.SetTargetOffset(new Vector3(0.65f, 2.45f, -0.4f));
            OrbitCam.SetSensitivity(PlayerPrefs.GetFloat("AimSensitivity"));
        }

        

        UIFunctions.DoActionButtonDisplay(InventoryItemFunctions.GetSelectedConstantInventoryItem());
    }

    /// <summary>
    /// Applies a hit to another networked player. The attacker's DamageDealt property is raised
    /// before the health check. If the target's local Health is already negative the method stops;
    /// otherwise it updates the enemy bar, handles a kill and sends DoNetworkDamage to the target's
    /// owner.
    /// </summary>
    void DamageOtherPlayer(Collider hitCollider, int hitDmg, bool isHeadShot = false)
    {
        //Hit another player //Remote function call to give him damage //They get knocked back, this is almost like a punch.
        int playerViewId = hitCollider.GetComponent<PhotonView>().viewID;
        PhotonPlayer p = hitCollider.GetComponent<PhotonView>().owner;

        PhotonView pv = PhotonView.Find(playerViewId);
        int dmgAcc = (int)PhotonNetwork.player.CustomProperties["DamageDealt"];
        dmgAcc += hitDmg;
        PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable() { { "DamageDealt", dmgAcc } });

        if (hitCollider.GetComponent<PlayerCombat>().Health < 0)
            return; //Not supported so it doesn't spam 0 damage to hit

        // Uses the locally known Health: 30 health hit for 50 leaves -20, which is below 1 and so
        // counts as a kill.
        int totalHealthLeft = hitCollider.GetComponent<PlayerCombat>().Health - hitDmg;

        enemyStatBar.GetComponent<EnemyStatBar>().HitEnemy(100, totalHealthLeft); //100 is max health

        if(totalHealthLeft < 1)
        {
            //Kill the other player

            if (p.NickName != lastPlayerKilled)
            {
                totalKills++;
                GameObject.Find("PlayerKillsText").GetComponent<Text>().text = "Kills: " + totalKills;

                int killsAcc = (int)PhotonNetwork.player.CustomProperties["PlayerKills"];
                killsAcc++;
                PhotonNetwork.player.SetCustomProperties(new ExitGames.Client.Photon.Hashtable() { { "PlayerKills", killsAcc } });
                //DamageDealt,  PlayerKills,   KilledBy

                p.SetCustomProperties(new ExitGames.Client.Photon.Hashtable() { { "KilledBy", PhotonNetwork.player.NickName } }); //Set who killed the other player


                // The room's PlayersLeftCount is decremented and written back. The property is
                // then read again and incremented, with 0 raised to 1, and the result is stored on
                // the victim as PositionKilled.
                int roomPlayers = (int)PhotonNetwork.room.CustomProperties["PlayersLeftCount"];
                roomPlayers--;

                PhotonNetwork.room.SetCustomProperties(new ExitGames.Client.Photon.Hashtable() { { "PlayersLeftCount", roomPlayers } });

                int roomKillsInc = (int)PhotonNetwork.room.customProperties["PlayersLeftCount"]; //been set before the other player exited
                roomKillsInc++;

				if (roomKillsInc == 0)
					roomKillsInc = 1;

                p.SetCustomProperties(new ExitGames.Client.Photon.Hashtable() { { "PositionKilled", roomKillsInc} });

                string message = "You killed " + p.NickName;

                if (isHeadShot)
                    message += " with a headshot";

                ChatFunctions.AddChatMessage("game", message + "!");

                string chatMessage = p.NickName + " has been killed by " + PhotonNetwork.player.NickName;

                if (isHeadShot)
                    chatMessage += " with a headshot";

                lastPlayerKilled = p.NickName;
                ChatFunctions.AddChatMessageToServer(chatMessage + "!");
            }



        }


        // Sent to the target's owner on every hit that passes the health check, after any kill
        // bookkeeping.
        pv.RPC("DoNetworkDamage", p, hitDmg);
    }

	/// <summary>
	/// A gunshot marks the animal wasShotDead and sets it to Flee before damage is applied. An
	/// animal whose health is already negative takes no further damage.
	/// </summary>
	void DamageAnimal(Collider hitCollider, int hitDmg, bool isHeadShot = false, bool wasShot = false) {
		AnimalBrain animalBrain = hitCollider.GetComponent<AnimalBrain> ();

		if (wasShot) { //Just shot the animal, aggravate it if they are a Zombie/Bear type animal
			animalBrain.wasShotDead = true;
			animalBrain.CurrentState = AnimalBrain.CurrentStates.Flee; //Flee animal if not Zombie
		}

		if (animalBrain.CurrentHealth < 0)
			return; //Not supported so it doesn't spam 0 damage to hit

		// GetHit returns the remaining health, which the enemy bar shows against the animal's
		// MaxHealth.
		int remainingHealth = animalBrain.GetHit (hitDmg);

		int totalHealth = animalBrain.MaxHealth;

		enemyStatBar.GetComponent<EnemyStatBar> ().HitEnemy (totalHealth, remainingHealth);
	}
}
