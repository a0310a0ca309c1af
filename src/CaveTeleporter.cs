/*
 * Teleports the player between the normal world and a cave when a Player-tagged collider enters
 * this trigger. It works only when not playing online. TeleportingToCave picks the direction. Each
 * trip moves the player, turns the orbit camera, swaps which of CaveParent or WorldParent is
 * active, updates the shared memory and player radiation flags, sets fog and sound, and saves the
 * result to preferences. A ten-second cooldown follows every attempt, including the refused online
 * ones.
 */
using UnityEngine;

public class CaveTeleporter : MonoBehaviour {


    /// <summary>
    /// Fixed per trigger instance, so a cave usually needs one trigger set to true at its entrance
    /// and one set to false at its exit.
    /// </summary>
    public bool TeleportingToCave = true; // true: to cave, false: to normal world
    public Vector3 TeleportToLocation; // position to teleport
    public float YawDifference; // angle to rotate on y axis on teleporting
    public Color NormalFogColor;
    /// <summary>
    /// Read once in Start, so later changes to MultiplayerMemory.PlayingOnline are not seen here.
    /// </summary>
    bool isPlayingOnline;


    /// <summary>
    /// Starts at zero, so the first entry always passes the cooldown check.
    /// </summary>
    float nextTeleportTime;

    public GameObject WorldParent;

    public GameObject CaveParent;

    bool isInCave;

    void Start()
    {

        isPlayingOnline = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline;

        // Restores only the isInCave field from the flag saved at the end of OnTriggerEnter; the
        // parents and fog are not changed here.
        if (PlayerPrefsX.GetBool("IsInCave") == true)
        {

            isInCave = true;

        }
        else
        {

            isInCave = false;

        }
    }

    void OnTriggerEnter(Collider other)
    {

        if (other.tag == "Player")
        {
            
            // Example: entering at 5 s sets the next allowed time to 15 s, so re-entering at 12 s
            // does nothing.
            if(Time.time < nextTeleportTime)
            {

                return;

            }

            if (isPlayingOnline == false)
            {

                GameObject.FindWithTag("Player").transform.position = TeleportToLocation;

                // rotation of main camera

                OrbitCamera orbit = (OrbitCamera) GameObject.Find("Main Camera").GetComponent(typeof(OrbitCamera));

                // Pitch and distance are kept; only the yaw is offset, so the view turns along
                // with the relocation.
                orbit.SetValues(orbit.GetPitch(), orbit.GetYaw() + YawDifference, orbit.GetDistance());

                if (TeleportingToCave == true)
                {

                    ChatFunctions.AddChatMessage("game", "Entering cave.");

                    // we are entering cave
                    isInCave = true;
                    CaveParent.SetActive(true);
                    WorldParent.SetActive(false);

                    GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().IsInCave = true;

                    // The radiation tick scheduled below fires 9 s after entry, so the player is
                    // not hit at once.
                    GameObject.Find("_PlayerManager").GetComponent<Player>().IsInRadiation = true;

                    // set radiation tick
                    GameObject.Find("CAVE RADIATION").GetComponent<CaveRadiation>().nextRadiationTick = Time.time + 9f;


                    GameObject.Find("CAVE RADIATION").GetComponent<CaveRadiation>().CamLight.SetActive(true);

                    GameObject.Find("EffectsSoundManager").GetComponent<AmbienceSoundManager>().SetCaveStatus(true);

                    // Cave fog uses the radiation colour and runs from 0 to 2000.
                    RenderSettings.fogColor = GameObject.Find("CAVE RADIATION").GetComponent<CaveRadiation>().RadFogColor;
                    RenderSettings.fogStartDistance = 0f;
                    RenderSettings.fogEndDistance = 2000f;// set fog for new environment

                    RenderSettings.ambientLight = Color.black;


                }
                else
                {

                    ChatFunctions.AddChatMessage("game", "Exiting cave.");

                    // we are exiting cave

                    isInCave = false;


                    GameObject.Find("CAVE RADIATION").GetComponent<CaveRadiation>().CamLight.SetActive(false);
                    GameObject.Find("EffectsSoundManager").GetComponent<AmbienceSoundManager>().SetCaveStatus(false);

                    WorldParent.SetActive(true);
                    
                    CaveParent.SetActive(false);

                    GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().IsInCave = false;

                    GameObject.Find("_PlayerManager").GetComponent<Player>().IsInRadiation = false;

                    // Normal fog is narrower, from 100 to 500.
                    RenderSettings.fogColor = NormalFogColor;
                    RenderSettings.fogStartDistance = 100f;
                    RenderSettings.fogEndDistance = 500f;// set fog for new environment
                    

                }

                PlayerPrefsX.SetBool("IsInCave", isInCave);

            }
            else
            {

                // The cooldown set below still applies, so this message repeats at most once every
                // 10 s.
                ChatFunctions.AddChatMessage("game", "You can't enter this cave during last man standing mode.");

            }

            nextTeleportTime = Time.time + 10f;

        }

    }

}
