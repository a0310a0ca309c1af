using UnityEngine;

/// <summary>
/// The cave's radiation. CaveTeleporter turns CamLight on, sets the cave fog to RadFogColor and
/// gives nextRadiationTick a grace time when the player enters. While MultiplayerMemory.IsInCave,
/// each tick drains radiation, and once it is gone the player's health, as the radiation zone does.
/// </summary>
public class CaveRadiation : MonoBehaviour {
    public float nextRadiationTick;
    public GameObject CamLight;
    public Color RadFogColor;
    private int DamageAmount = 1;
    private float secondsPerDamage = 1f;

    void Update() {
        if(!MultiplayerMemory.instance.IsInCave || Time.time < nextRadiationTick) {
            return;
        }

        PlayerFunctions.AddPlayerRadiation(-DamageAmount);
        if(PlayerFunctions.GetPlayerRadiation() < 1) {
            PlayerFunctions.AddPlayerHealth(-DamageAmount, "radiation");
        }
        UIFunctions.UpdatePlayerProgressBars();
        nextRadiationTick = Time.time + secondsPerDamage;
    }
}
