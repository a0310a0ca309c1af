using UnityEngine;

/// <summary>
/// Single-player progress that otherwise lives only in memory: MEMORY's inventory, equipment and
/// stats, the player's position and the sky's hour. SaveEverything keeps them in PlayerPrefs before the
/// world is left; offline, Awake puts them back before the player and the HUD read them in Start.
/// Placed objects are DeployableSaveManager's, on the same object.
/// </summary>
public class SinglePlayerSaving : MonoBehaviour {

	void Awake (){
		if(GameObject.Find("MEMORY")==null || GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline){
			return;
		}
		MultiplayerMemory memory = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>();
		if(PlayerPrefs.HasKey("DayTime")){
			GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Cycle.Hour = PlayerPrefs.GetFloat("DayTime");
		}
		memory.IsInCave = PlayerPrefsX.GetBool("IsInCave");
		if(memory.IsInCave){
			// A game saved in the cave loads there, as CaveTeleporter shows the cave on entering.
			CaveTeleporter entrance = GameObject.Find("Cave entrance").GetComponent<CaveTeleporter>();
			entrance.CaveParent.SetActive(true);
			entrance.WorldParent.SetActive(false);
			CaveRadiation caveRadiation = GameObject.Find("CAVE RADIATION").GetComponent<CaveRadiation>();
			caveRadiation.CamLight.SetActive(true);
			caveRadiation.nextRadiationTick = Time.time + 9f;
			GameObject.Find("_PlayerManager").GetComponent<Player>().IsInRadiation = true;
			GameObject.Find("EffectsSoundManager").GetComponent<AmbienceSoundManager>().isInCave = true;
		}
		if(PlayerPrefs.GetInt("JustDied")==1){
			// DeathWindowPrefab's mark: the player starts afresh where the world places him, with
			// nothing carried or worn and full stats, as a new MEMORY holds them; saved at once.
			MultiplayerMemory fresh = ((GameObject)Resources.Load("Prefabs/MEMORY", typeof(GameObject))).GetComponent<MultiplayerMemory>();
			memory.PlayerInventory = fresh.PlayerInventory;
			memory.PlayerEquip = fresh.PlayerEquip;
			memory.HealthAmount = fresh.HealthAmount;
			memory.HungerAmount = fresh.HungerAmount;
			memory.ThirstAmount = fresh.ThirstAmount;
			memory.RadiationAmount = fresh.RadiationAmount;
			PlayerPrefs.SetInt("JustDied",0);
			SaveEverything();
		}else if(PlayerPrefs.HasKey("PlayerInventory")){
			memory.PlayerInventory = PlayerPrefs.GetString("PlayerInventory");
			memory.PlayerEquip = PlayerPrefs.GetString("PlayerEquip");
			memory.HealthAmount = PlayerPrefs.GetInt("HealthAmount");
			memory.HungerAmount = PlayerPrefs.GetInt("HungerAmount");
			memory.ThirstAmount = PlayerPrefs.GetInt("ThirstAmount");
			memory.RadiationAmount = PlayerPrefs.GetInt("RadiationAmount");
			GameObject.FindWithTag("Player").transform.position = PlayerPrefsX.GetVector3("PlayerSleepPosition");
		}
	}

	public void SaveEverything(){
		MultiplayerMemory memory = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>();
		PlayerPrefs.SetString("PlayerInventory", memory.PlayerInventory);
		PlayerPrefs.SetString("PlayerEquip", memory.PlayerEquip);
		PlayerPrefs.SetInt("HealthAmount", memory.HealthAmount);
		PlayerPrefs.SetInt("HungerAmount", memory.HungerAmount);
		PlayerPrefs.SetInt("ThirstAmount", memory.ThirstAmount);
		PlayerPrefs.SetInt("RadiationAmount", memory.RadiationAmount);
		PlayerPrefsX.SetVector3("PlayerSleepPosition", GameObject.FindWithTag("Player").transform.position);
		PlayerPrefs.SetFloat("DayTime", GameObject.Find("Sky Dome").GetComponent<TOD_Sky>().Cycle.Hour);
		// A level load follows at once.
		ClientMemory.SyncStorage();
	}
}
