/*
 * Shrinks a circular safe zone around center over time and drives fog, sky colour, audio and
 * radiation damage from the camera's horizontal margin inside it. The margin picks one of three
 * states: clear beyond transitionSize, full fog at or past the edge, or a blend in between. It
 * also sets a danger level from 0 to 7, which the once-per-second damage step reads. Each frame
 * also refreshes the countdown text, plays or pauses the radiation clip when the margin crosses
 * 0.6 of the band, and posts a periodic chat warning.
 */
using UnityEngine;
using UnityEngine.UI;

public class RadiationController : MonoBehaviour {
    public float StartingRadDistance = 1500f;
    public float EndingRadDistance = 50f;
    public float TimeToShrink = 100f;
    /// <summary>
    /// Seconds since shrinking began; GameNetworking's master client reads it to sync other
    /// players.
    /// </summary>
    public float currentShrinkTime;
    public float fogDistance = 500f;
    public Vector3 center = new Vector3(1024f, 0f, 1024f);

    public Color noFogColor = new Color32(157, 183, 192, 255);
    public float noFogStart = 1000f;
    public float noFogEnd = 4000f;

    public Color fullFogColor = new Color32(241, 255, 0, 255);
    public float fullFogStart = -300f;
    public float fullFogEnd = 1000f;

    /// <summary>
    /// Starts high so the first frame counts as coming from outside the band when the sound check
    /// runs.
    /// </summary>
    public float oldCamFogDistance = 9999f;
    public float transitionSize = 80f;

    private Transform camTrans;
    public Gradient noFogSkyGradient;
    public Gradient fullFogSkyGradient;
    private TOD_Sky domeSky;

    private AudioSource camSource;
    public AudioClip[] RadiationSounds;
    public AudioClip dayAmbient;
    private int SoundNumber;

    private float secondsPerDamage = 1f;
    private float lastDamageTime = 0f;
    private bool wasInRadZone;

    private Player _playerManager;
    public Text TimeLeftText;
    private bool playerDied;


    // Start is called before the first frame update
    void Start() {
        camTrans = Camera.main.transform;
        domeSky = GameObject.Find("Sky Dome").GetComponent<TOD_Sky>();

        camSource = Camera.main.GetComponent<AudioSource>();

        _playerManager = GameObject.Find("_PlayerManager").GetComponent<Player>();

        fogDistance = StartingRadDistance;

    }

    private float nextWarningTime = 2f;
    private float warningIntervalTime = 1200f;            //20 minutes
    // Update is called once per frame
    void Update() {

        currentShrinkTime += Time.deltaTime;

        // With the defaults, at 50 s the radius is 1500 + (50 - 1500) * 0.5 = 775, and from 100 s
        // on it stays at 50.
        fogDistance = Mathf.Lerp(StartingRadDistance, EndingRadDistance, Mathf.Clamp01(currentShrinkTime / TimeToShrink));

        Vector3 camTransFlattened = new Vector3(camTrans.position.x, 0f, camTrans.position.z);
        // Height is dropped, so only horizontal distance from center counts.
        float CamPlayerDistance = (center - camTransFlattened).magnitude;
        // Positive inside the safe circle and negative outside it.
        float thisCamFogDistance = fogDistance - CamPlayerDistance;

        if(thisCamFogDistance > transitionSize) {
            RenderSettings.fogColor = noFogColor;
            RenderSettings.fogStartDistance = noFogStart;
            RenderSettings.fogEndDistance = noFogEnd;
            SoundNumber = 0;

            camSource.clip = dayAmbient;
            if(!camSource.isPlaying) {
                camSource.Play();
            }
        }
        else if(thisCamFogDistance <= 0) {
            RenderSettings.fogColor = fullFogColor;
            RenderSettings.fogStartDistance = fullFogStart;
            RenderSettings.fogEndDistance = fullFogEnd;
            SoundNumber = 7;

        }
        else {

            // Blend factor from 0 at the edge to 1 at transitionSize inside it; a margin of 20
            // gives 0.25.
            RenderSettings.fogColor = Color32.Lerp(fullFogColor, noFogColor, thisCamFogDistance / transitionSize);

            GradientColorKey[] gck;
            gck = new GradientColorKey[2];
            // Only the first two colour keys of each gradient are read, so both need at least two
            // keys.
            gck[0].color = Color32.Lerp(fullFogSkyGradient.colorKeys[0].color, noFogSkyGradient.colorKeys[0].color, thisCamFogDistance / transitionSize);
            gck[0].time = 0f;
            gck[1].color = Color32.Lerp(fullFogSkyGradient.colorKeys[1].color, noFogSkyGradient.colorKeys[1].color, thisCamFogDistance / transitionSize);
            gck[1].time = 1f;

            GradientAlphaKey[] gak;
            gak = new GradientAlphaKey[2];
            gak[0].alpha = 1f;
            gak[0].time = 0F;
            gak[1].alpha = 1f;
            gak[1].time = 1F;

            domeSky.Day.SkyColor.SetKeys(gck, gak);


            RenderSettings.fogStartDistance = Mathf.Lerp(fullFogStart, noFogStart, thisCamFogDistance / transitionSize);
            RenderSettings.fogEndDistance = Mathf.Lerp(fullFogEnd, noFogEnd, thisCamFogDistance / transitionSize);

            // A margin of 40 gives 40 * 1.66667 / 10 = 6.67, rounded up to 7, minus 1 gives 6, so
            // level 1. A margin of 10 gives 1.67, then 2, then 1, so level 6. Levels 5 to 7 index
            // RadiationSounds, so it needs eight clips.
            SoundNumber = 7 - Mathf.Clamp(Mathf.CeilToInt(thisCamFogDistance * 1.66667f / (transitionSize * 0.125f)) - 1, 0, 7);
            if(SoundNumber>=5) {
                camSource.clip = RadiationSounds[SoundNumber];
            }
            camSource.volume = 0.2f;
            if(SoundNumber<5) {
                camSource.clip = dayAmbient;
                camSource.volume = 0.5f;
                if(!camSource.isPlaying) {
                    camSource.Play();
                }
            }
            else {
                if(!camSource.isPlaying) {
                    // The radiation clip only starts inside 0.6 of the band, a margin of 48 with
                    // the default size.
                    if(thisCamFogDistance < transitionSize*0.6f) {
                        camSource.volume = 0.2f;
                        camSource.Play();
                    }
                }
            }
        }


        if(TimeLeftText!=null) {
            // The cast truncates the remaining seconds before dividing, so 120.5 left shows 2
            // mins; Max keeps it at 0 after time runs out.
            int minsLeft = Mathf.Max(0, (int)(TimeToShrink - currentShrinkTime) / 60);
            TimeLeftText.text = "Time remaining: " + minsLeft.ToString() + " mins";

        }

        //Rad Dmg
        if(lastDamageTime < Time.time) {
            // Levels 3 and 4 cost 1 point, 5 and 6 cost 2, and 7 costs 5, once per
            // secondsPerDamage.
            int DamageAmount = 0;
            if(SoundNumber==3) {
                DamageAmount = 1;
            }
            else if(SoundNumber==4) {
                DamageAmount = 1;
            }
            else if(SoundNumber==5) {
                DamageAmount = 2;
            }
            else if(SoundNumber==6) {
                DamageAmount = 2;
            }
            else if(SoundNumber==7) {
                DamageAmount = 5;
            }

            if(DamageAmount > 0 && playerDied==false) {
                // Damage drains the radiation stat first and only reduces health once that stat is
                // below 1. Health below 0 sets playerDied, which stops any further damage.
                PlayerFunctions.AddPlayerRadiation(-DamageAmount);
                if(PlayerFunctions.GetPlayerRadiation() < 1) {
                    int playerHealthNow = PlayerFunctions.AddPlayerHealth(-DamageAmount, "radiation");
                    if(playerHealthNow < 0) {
                        playerDied = true;
                    }
                }


                wasInRadZone = true;
                _playerManager.IsInRadiation = true;
            }
            else {
                // The player's flag is cleared only after it has been set once.
                if(wasInRadZone) {
                    _playerManager.IsInRadiation = false;
                }
            }
            lastDamageTime = Time.time + secondsPerDamage;
        }

        //Radiation Sounds
        if(oldCamFogDistance > (transitionSize * 0.6f) && thisCamFogDistance <= (transitionSize * 0.6f)) {
            // Fires only on the frame the margin crosses inward past 0.6 of the band; crossing
            // back out pauses the clip.
            camSource.clip = RadiationSounds[0];
            if(!camSource.isPlaying) {
                camSource.Play();
            }
        }
        else if(oldCamFogDistance <= (transitionSize * 0.6f) && thisCamFogDistance > (transitionSize * 0.6f)) {
            if(camSource.isPlaying) {
                camSource.Pause();
            }
        }
        oldCamFogDistance = thisCamFogDistance;



        //warn of rad approaching

        if(Time.time>nextWarningTime) {
            // The first warning comes 2 seconds in, then one every 1200 seconds.
            ChatFunctions.AddChatMessage("system", "WARNING: The radiation fog is approaching..");
            nextWarningTime = Time.time + warningIntervalTime;
        }
    }




}
