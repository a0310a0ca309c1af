/*
 * Switches the main camera's ambient clip between day, night and cave sounds, offline only. Start
 * reads the online flag and either schedules the first sky check or sets the -1 marker that stops
 * FixedUpdate. FixedUpdate reads the hour from the sky dome every 30 seconds and replays a clip
 * only when the period changes. SetCaveStatus plays the cave clip and pauses those checks; on exit
 * it forces the day check to run again half a second later.
 */
using UnityEngine;

public class AmbienceSoundManager : MonoBehaviour {

    public AudioClip DaytimeSound;
    public AudioClip NightSound;
    public AudioClip CaveSound;

    public bool isPlayingDaySound = true;

    private AudioSource camAudioSource;

    private bool isPlayingOnline;

    public bool isInCave;
    private bool wasInCave;

    /// <summary>
    /// Time of the next sky check; -1 means online play, where no checks run at all.
    /// </summary>
    public float nextTimeCheckDomeTime;
    TOD_Sky skyTime;

    // Start is called before the first frame update
    void Start() {

        isPlayingOnline = GameObject.Find("MEMORY").GetComponent<MultiplayerMemory>().PlayingOnline;
        if(!isPlayingOnline) {
            camAudioSource = GameObject.Find("Main Camera").GetComponent<AudioSource>();

            nextTimeCheckDomeTime = Time.time + 1f;
        }
        else {
            nextTimeCheckDomeTime = -1f;
            
        }
    }

    private void FixedUpdate() {

        if(nextTimeCheckDomeTime == -1f) {
            return;
        }

        // The sky dome is looked up lazily the first time it is needed, and never while in a cave.
        if(skyTime == null && !isInCave) {
            skyTime = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>();
        }

        if(nextTimeCheckDomeTime<Time.time && !isInCave) {

            // Night is after 18.5 or between 0 and 6; at exactly 0, 6 or 18.5 neither branch
            // matches and the clip is left unchanged.
            if(skyTime.Cycle.Hour>18.5f || (skyTime.Cycle.Hour>0f && skyTime.Cycle.Hour<6f)) {      //night time
                if(isPlayingDaySound) {
                    camAudioSource.clip = NightSound;
                    camAudioSource.Play();
                    isPlayingDaySound = false;
                }
            }
            else if(skyTime.Cycle.Hour>6f && skyTime.Cycle.Hour < 18.5f) {
                // wasInCave makes the day clip replace the cave clip even though isPlayingDaySound
                // is already true.
                if(!isPlayingDaySound || wasInCave) {
                    wasInCave = false;
                    camAudioSource.clip = DaytimeSound;
                    camAudioSource.Play();
                    isPlayingDaySound = true;
                }
            }
            nextTimeCheckDomeTime = Time.time + 30f;
        }


    }

    public void SetCaveStatus(bool status) {
        isInCave = status;
        if(isInCave) {
            camAudioSource.clip = CaveSound;
            camAudioSource.Play();           
        }
        else {
            // Setting this to true makes a night check after leaving the cave swap the cave clip
            // for the night clip.
            isPlayingDaySound = true;
            wasInCave = true;
            nextTimeCheckDomeTime = Time.time + 0.5f;
        }
    }

}
