/*
 * Plays one-shot player sounds at the player's position, picking footstep clips by the ground
 * below. The vol field works as a mute that the death sound switches on for good; only the swoosh
 * sound ignores it.
 */
using UnityEngine;

public class PlayerSounds : MonoBehaviour {

	public bool IsMale;

	public AudioClip[] FootstepSounds;
	public AudioClip[] WoodStepSounds;
	public AudioClip[] WaterStepSounds;
	public AudioClip SwooshSound;
	public AudioClip MaleDeathSound;
	public AudioClip FemaleDeathSound;
	
	//Gun
	public GameObject RifleShotPrefab;
	public AudioClip RifleReloadSound;
	public GameObject PistolShotPrefab;
	public AudioClip PistolReloadSound;
	
	Transform myPlayerTransform;
	
	/// <summary>
	/// 1 plays, 0 mutes; only PlayDeathSound changes it and nothing here restores it.
	/// </summary>
	float vol = 1f;
	
	void Start()
	{
		myPlayerTransform = transform;
	}
	
	void PlayRandomFootstepSound()
	{
		if (vol == 0)
			return;
		
		RaycastHit hit;
		
		Vector3 downFromLegs = transform.position;
        
        // Ground within 5 units picks the clip set; the tag is tested before the collider name.
        if (Physics.Raycast(transform.position, -Vector3.up, out hit, 5f)) // cast ray downwards.
        {
            downFromLegs = hit.point;
			
		if (hit.collider.tag == "building")
				AudioSource.PlayClipAtPoint(WoodStepSounds[Random.Range(0, WoodStepSounds.Length)], myPlayerTransform.position, 0.4f);
			else if (hit.collider.name == "WaterCollider")
				AudioSource.PlayClipAtPoint(WaterStepSounds[Random.Range(0, WaterStepSounds.Length)], myPlayerTransform.position, 0.4f);
			else
				AudioSource.PlayClipAtPoint(FootstepSounds[Random.Range(0, FootstepSounds.Length)], myPlayerTransform.position, 0.4f);
        }
        else
		{
			// With no ground in reach, such as mid-jump, the default footsteps play; each clip
			// array needs at least one clip or the index throws.
			AudioSource.PlayClipAtPoint(FootstepSounds[Random.Range(0, FootstepSounds.Length)], myPlayerTransform.position, 0.4f);
		}
	}
	
	void PlaySwooshSound()
	{
		// No vol check, so this still plays after death.
		AudioSource.PlayClipAtPoint(SwooshSound, myPlayerTransform.position, 0.5f);
	}
	
	void PlayDeathSound()
	{
		if (vol == 0)
			return;
		
		if (IsMale)
			AudioSource.PlayClipAtPoint(MaleDeathSound, myPlayerTransform.position, 1f);
		else
			AudioSource.PlayClipAtPoint(FemaleDeathSound, myPlayerTransform.position, 1f);
		
		// Mutes every later checked sound, so a second death call is silent.
		vol = 0;
	} 
	
	void PlayRifleReloadSound()
	{
		if (vol == 0)
			return;
		
		AudioSource.PlayClipAtPoint(RifleReloadSound, myPlayerTransform.position, 1f);
	}
	
	void PlayPistolReloadSound()
	{
		if (vol == 0)
			return;
		
		AudioSource.PlayClipAtPoint(PistolReloadSound, myPlayerTransform.position, 1f);
	}
}
