/*
 * Runs a timed burning state on the player. SetOnFire shows the male or female fire object and
 * sends the state over RpcHandler to all Photon targets. Update then calls PlayerCombat.DoDamage
 * for 5 "fire" damage about once a second until five seconds pass. StopFire then hides the fire
 * object and sends false. FireCollision calls SetOnFire, and WaterCollision calls StopFire early.
 */
using UnityEngine;

public class PlayerFire : MonoBehaviour {
    public bool isOnFire;
    public bool isMale;

    public GameObject FireObjectM;
    public GameObject FireObjectF;

    private float setOnFireForSecs = 5.0f;
    private float durationBetweenDamage = 1.0f;

    private float timeStopFire;
    private float nextDamageTime;

    private bool waitingForNewDamage;
    // Use this for initialization
    void Start () {
        // Starts with the fire object hidden and a "not burning" state sent.
        StopFire();

        waitingForNewDamage = true;

    }
	
    public void SetOnFire()
    {
        // Ignores calls while already burning, so touching fire again does not restart the
        // five-second timer.
        if (!waitingForNewDamage || isOnFire )
            return;

        isOnFire = true;

        // Example: ignited at t=10 it stops at t=15, with damage ticks about every second in
        // between.
        timeStopFire = Time.time + setOnFireForSecs;
        nextDamageTime = Time.time + durationBetweenDamage;

        if (isMale)
            FireObjectM.SetActive(true);
        else
            FireObjectF.SetActive(true);

        //Send Fire On State to Others
        var id = GameObject.FindWithTag("Player").transform.name;
        GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().SetFireStatus(PhotonTargets.All, id, true);

    }

    public void StopFire()
    {
        isOnFire = false;

        if (isMale)
            FireObjectM.SetActive(false);
        else
            FireObjectF.SetActive(false);

        // Skips the network update when no Player-tagged object exists.
        if (GameObject.FindWithTag("Player")!=null){
            //Send Fire On State to Others
            var id = GameObject.FindWithTag("Player").transform.name;
            GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().SetFireStatus(PhotonTargets.All, id, false);
        }
    }

    // Update is called once per frame
    void Update () {
        if (nextDamageTime<Time.time && isOnFire)
        {
            GetComponent<PlayerCombat>().DoDamage(5, "fire");

            nextDamageTime = Time.time + durationBetweenDamage;
        }

        if (timeStopFire < Time.time && isOnFire)
        {
            // Moves the stop time far ahead until the next SetOnFire sets it again.
            timeStopFire = 100000;
            waitingForNewDamage = true;
            StopFire();
        }

	}

}
