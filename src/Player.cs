/*
 * Runs the player's survival stats on timers. FixedUpdate compares Time.time against a next-tick
 * time for each stat, changes the stat through PlayerFunctions and reschedules the tick. Radiation
 * recovery and painkiller health regeneration run in every mode, while hunger, thirst and
 * starvation or dehydration damage run only offline. Test mode switches the whole loop off. Start
 * refills any stat below 1, or every stat when playing online.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Player : MonoBehaviour {
    private float nextHungerTick = 0;
    private float nextThirstTick = 0;
    private float nextRadiationTick = 0;
    
    private float nextHealthDeductTick = 0;
    private float nextHealthRegenTick = 0;

    private Transform playerTransform;

    public bool IsInRadiation;

    /// <summary>
    /// With 45 s per tick, a full thirst bar of 100 reaches 0 after 25 ticks (about 19 minutes),
    /// and hunger after 50 ticks (about 37 minutes).
    /// </summary>
    private int HungerDeductPerTick = -2;
    private int ThirstDeductPerTick = -4;
    private int StatSecsPerTick = 45; // value as seconds in between changing stats

    /// <summary>
    /// Once hunger or thirst is below 1, health loses 10 every 18 s, so 100 health lasts 10 ticks,
    /// about 3 minutes.
    /// </summary>
    private int HealthDeductPerTick = -10;
    private int HealthDeductSecsPerTick = 18;
    public GameObject RegendIconObject;
    public bool IsRegeningHealth;
    private float timeToStopRegen;

    private bool isPlayingOnline;

    private bool isInTestMode;

    void Awake()
    {
        // for testing
        if (PlayerPrefs.GetInt("IsTestMode") == 1)
        {
            isInTestMode = true;
        }
    }

    void Start () {
        isPlayingOnline = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline;

        if (PlayerFunctions.GetPlayerHealth() < 1 || isPlayingOnline)
        {
            PlayerFunctions.SetPlayerHealth(100);
        }
        if (PlayerFunctions.GetPlayerHunger() < 1 || isPlayingOnline)
        {
            PlayerFunctions.SetPlayerHunger(100);
        }
        if (PlayerFunctions.GetPlayerThirst() < 1 || isPlayingOnline)
        {
            PlayerFunctions.SetPlayerThirst(100);
        }
        if (PlayerFunctions.GetPlayerRadiation() < 1 || isPlayingOnline)
        {
            PlayerFunctions.SetPlayerRadiation(100);
        }

        // First ticks are scheduled at fixed Time.time values: hunger first drops once Time.time
        // passes 10, and thirst and the starvation check once it passes 5. Radiation is left at 0,
        // so it ticks on the first FixedUpdate.
        nextHungerTick = 10;
        nextThirstTick = 5;
        nextHealthDeductTick = 5;

        UIFunctions.UpdatePlayerProgressBars();
    }

    public void StartRegeningHealth(float timeTil)
    {
        IsRegeningHealth = true;
        // For example, a call with 30 at Time.time 100 regenerates until 130, giving +2 health
        // every 5 s for about six or seven ticks.
        timeToStopRegen = Time.time + timeTil;

        RegendIconObject.SetActive(true);
    }
	
	void Update()
    {
        if (playerTransform == null && GameObject.FindWithTag("Player") != null)
        {
            playerTransform = GameObject.FindWithTag("Player").transform;
        }
    }

	void FixedUpdate () {
        // testing
        if (isInTestMode)
        {
            return;
        }

        // radiation
        if (Time.time > nextRadiationTick)
        {
            // restore radiation bar if player is not within a radiation zone
            if (!IsInRadiation)
            {
                if (PlayerFunctions.GetPlayerRadiation() < 100)
                    PlayerFunctions.AddPlayerRadiation(10);
            }

            nextRadiationTick = Time.time + 5;
            UIFunctions.UpdatePlayerProgressBars();
        }

        // health regeneration
        if (IsRegeningHealth)
        {
            // stop health regeneration
            if (Time.time > timeToStopRegen)
            {
                RegendIconObject.SetActive(false);
                IsRegeningHealth = false;
                ChatFunctions.AddChatMessage("game", "Your painkillers have worn off!");
            }
            // regen health
            else
            {
                if (Time.time > nextHealthRegenTick)
                {
                    nextHealthRegenTick = Time.time + 5;

                    PlayerFunctions.AddPlayerHealth(2, string.Empty);
                }
            }
        }

        // hunger
        if (isPlayingOnline)
        {
            // Online sessions return here, so hunger, thirst and the health damage they cause
            // never apply online.
            return;
        }

        if (Time.time > nextHungerTick)
        {
            nextHungerTick = Time.time + StatSecsPerTick;

            PlayerFunctions.AddPlayerHunger(HungerDeductPerTick);
            UIFunctions.UpdatePlayerProgressBars();
        }

        // thirst
        if (Time.time > nextThirstTick)
        {
            nextThirstTick = Time.time + StatSecsPerTick;

            // Thirst changes without refreshing the progress bars; they update at the next
            // radiation tick, at most 5 s later.
            PlayerFunctions.AddPlayerThirst(ThirstDeductPerTick);
        }

        // health
        if (Time.time > nextHealthDeductTick)
        {
            nextHealthDeductTick = Time.time + HealthDeductSecsPerTick;

            // Only one penalty applies per tick, and starvation is checked first, so with both
            // stats empty the cause is reported as starvation.
            if (PlayerFunctions.GetPlayerHunger() < 1)
            {
                PlayerFunctions.AddPlayerHealth(HealthDeductPerTick, "starvation");
                UIFunctions.UpdatePlayerProgressBars();
            }
            else if (PlayerFunctions.GetPlayerThirst() < 1)
            {
                PlayerFunctions.AddPlayerHealth(HealthDeductPerTick, "dehydration");
                UIFunctions.UpdatePlayerProgressBars();
            }
        }
    }
}
