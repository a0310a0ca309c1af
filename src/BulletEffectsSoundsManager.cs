using UnityEngine;

/// <summary>
/// Gunshot sounds and bullet impacts, the player's own and, through RpcHandler, other players'.
/// An impact is sent to other players as its place in ImpactEffects, -1 for a miss.
/// </summary>
public class BulletEffectsSoundsManager : MonoBehaviour {

    public static BulletEffectsSoundsManager instance;

    public AudioClip MyRifleShotSound;
    public AudioClip MyPistolShotSound;
    public AudioClip OtherPlayerShotSound;

    // 0 blood, on players and animals; 1 dust, on anything else. Each removes itself (ImpactParticleDie).
    public GameObject[] ImpactEffects;

    void Awake() {
        instance = this;
    }

    public void PlayMyRifleShotSound(Vector3 position) {
        AudioSource.PlayClipAtPoint(MyRifleShotSound, position);
    }

    public void PlayMyPistolShotSound(Vector3 position) {
        AudioSource.PlayClipAtPoint(MyPistolShotSound, position);
    }

    /// <summary>
    /// A miss has no collider, so its tag is empty.
    /// </summary>
    public int DoParticleEffects(Vector3 positionHit, string nameOfCollider, string tagOfCollider) {
        int effectID = -1;

        if(tagOfCollider == "enemy" || tagOfCollider == "OtherPlayer" || tagOfCollider == "PlayerHead") {
            effectID = 0;
        }
        else if(tagOfCollider != string.Empty) {
            effectID = 1;
        }

        ShowImpact(positionHit, effectID);
        return effectID;
    }

    public void PlayOtherPlayerShot(Vector3 shotFrom, Vector3 positionHit, int effectID) {
        AudioSource.PlayClipAtPoint(OtherPlayerShotSound, shotFrom);
        ShowImpact(positionHit, effectID);
    }

    void ShowImpact(Vector3 positionHit, int effectID) {
        if(effectID != -1) {
            Instantiate(ImpactEffects[effectID], positionHit, Quaternion.identity);
        }
    }
}
