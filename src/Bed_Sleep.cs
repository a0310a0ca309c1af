/*
 * Lets the player sleep only at night: activation starts fading in the sleep screen, and once the
 * fade passes a threshold the game is saved, the player's position and a morning hour are stored
 * in prefs, and the world scene reloads.
 */
using UnityEngine;

public class Bed_Sleep : MonoBehaviour {
    public bool isBusy;
    public float MinTimeToSleep = 18.0f;
    public float MaxTimeToSleep = 5.0f;
    public float SpeedOfFade = 0.2f;
    TOD_Sky skyDome;
    GameObject SleepScreen;
    GUITexture SleepTexture;
    float t;
    
    void Start () {
        skyDome = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>();
        SleepScreen = GameObject.Find("SleepScreen");
    }

    void ActivateObject () {
        if(isBusy)
            return;
        // With the default values, sleep is allowed when the hour is above 18 or strictly between
        // 0 and 5.
        if((skyDome.Cycle.Hour>MinTimeToSleep || (skyDome.Cycle.Hour>0.0f && skyDome.Cycle.Hour<MaxTimeToSleep))){
            isBusy = true;
            ChatFunctions.AddChatMessage("game","You fall asleep...");
            SleepTexture = SleepScreen.GetComponent<GUITexture>();
            SleepTexture.enabled = true;
            Color tempC = SleepTexture.color;
            tempC.a = 0.0f;
            SleepTexture.color = tempC;
            t=0.0f;
        }else{
            ChatFunctions.AddChatMessage("game","It must be night to sleep.");
        }
    }

    void Update () {
        if(isBusy){
            Color tempC = SleepTexture.color;
            tempC.a = Mathf.Lerp(0.0f, 1.0f, t);
            t += SpeedOfFade * Time.deltaTime;
            SleepTexture.color = tempC;
            // At the default speed of 0.2 per second, t passes 0.6 after about 3 seconds, so the
            // screen never reaches full opacity.
            if(t>0.6f){
                isBusy = false;
                GameObject.Find("SINGLE SAVING").GetComponent<SinglePlayerSaving>().SaveEverything();
                Vector3 sleepPos = GameObject.FindWithTag("Player").transform.position;
                PlayerPrefsX.SetVector3("PlayerSleepPosition",sleepPos);
                PlayerPrefs.SetFloat("DayTime",7.0f);
                Application.LoadLevel("WORLD_MP");
            }
        }
    }
}
