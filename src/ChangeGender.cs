/*
 * Shows either the male or the female character model and dresses it from outfit indices saved in
 * PlayerPrefs. Start restores the saved gender and passes it to SwitchGender, which picks the
 * active model, saves any toggle and then calls LoadClothing. LoadClothing reads that gender's
 * outfit string and activates clothing objects held by the CharacterCustomization component found
 * in Start. CurrentGenderSelected is the state all three share.
 */
using UnityEngine;

public class ChangeGender : MonoBehaviour {

    public GameObject MaleCharacterObject;
    public GameObject FemaleCharacterObject;

    CharacterCustomization customization;

    string CurrentGenderSelected = "male";

	// Use this for initialization
	void Start () {
        // Find returns null if no object is named "Customization", and then this line throws.
        customization = GameObject.Find("Customization").GetComponent<CharacterCustomization>();

        CurrentGenderSelected = PlayerPrefs.GetString("CurrentGameGender");
        // PlayerPrefs returns an empty string for an unset key, so a first run starts as male and
        // saves that choice.
        if (CurrentGenderSelected == string.Empty)
        {
            CurrentGenderSelected = "male";
            PlayerPrefs.SetString("CurrentGameGender", "male");
        }

        //Switch gender
        SwitchGender(CurrentGenderSelected);
    }

    /// <summary>
    /// A non-empty argument only chooses this branch; the model shown follows
    /// CurrentGenderSelected, not the argument's value. An empty argument toggles, e.g. "male"
    /// becomes "female", the female model is shown and "female" is saved. A current value other
    /// than "male" or "female" activates no model.
    /// </summary>
    public void SwitchGender(string gender = "")
    {
        //Set the suit's active only if it had been assigned something
        if (gender != string.Empty)
        {
            if (CurrentGenderSelected == "male")
            {
                MaleCharacterObject.SetActive(true);
                FemaleCharacterObject.SetActive(false);
            }
            else if (CurrentGenderSelected == "female")
            {
                MaleCharacterObject.SetActive(false);
                FemaleCharacterObject.SetActive(true);
            }

        }   //switch to the player gender selected been assigned
        else
        {
            if (CurrentGenderSelected == "male")
            {
                CurrentGenderSelected = "female";
                MaleCharacterObject.SetActive(false);
                FemaleCharacterObject.SetActive(true);
                PlayerPrefs.SetString("CurrentGameGender", CurrentGenderSelected);
            }
            else if (CurrentGenderSelected == "female")
            {
                CurrentGenderSelected = "male";
                MaleCharacterObject.SetActive(true);
                FemaleCharacterObject.SetActive(false);
                PlayerPrefs.SetString("CurrentGameGender", CurrentGenderSelected);
            }
        }

        //load clothing per character preferences
        LoadClothing();
    }

    /// <summary>
    /// Outfits are stored as three comma-separated indices, mask, shirt and pants, so "2,0,1" picks
    /// mask 2, shirt 0 and pants 1; missing keys are first seeded with "0,0,0". Fewer than three
    /// parts, a non-number or an index past an array's end makes this method throw.
    /// </summary>
    public void LoadClothing()
    {
    
        //check if preferends had been assigned
        if (PlayerPrefs.GetString("FemaleOutfit") == string.Empty)
            PlayerPrefs.SetString("FemaleOutfit", "0,0,0");

        if (PlayerPrefs.GetString("MaleOutfit") == string.Empty)
            PlayerPrefs.SetString("MaleOutfit", "0,0,0");

        if (CurrentGenderSelected == "male")
        {
            //get player preferences
            string maleOutfit = PlayerPrefs.GetString("MaleOutfit");
            string[] sMaleOutfit = maleOutfit.Split(','); //split data into parts

            //male outfit
            int n_MaleMask = int.Parse(sMaleOutfit[0]);
            int n_MaleShirt = int.Parse(sMaleOutfit[1]);
            int n_MalePants = int.Parse(sMaleOutfit[2]);

            //male masks
            if (customization.MaleMasks[n_MaleMask] != null)
                customization.MaleMasks[n_MaleMask].SetActive(true);

            //activate hair for non hair hidden masks
            if (customization.MaleMasksHideHair[n_MaleMask])
            {
                // Hair is hidden whenever the flag at the mask index is set, even if that mask
                // slot is null.
                customization.MaleHairObject.SetActive(false);
            }
            else
            {
                customization.MaleHairObject.SetActive(true);
            }

            //male shirts
            if (customization.MaleShirts[n_MaleShirt] != null)
            {
                // A real shirt replaces the bare torso object; a null slot means no shirt, so the
                // torso is shown instead.
                customization.MaleTorsoObject.SetActive(false);
                customization.MaleShirts[n_MaleShirt].SetActive(true);
            }
            else
            {
                customization.MaleTorsoObject.SetActive(true);
            }

            //male pants
            if (customization.MalePants[n_MalePants] != null)
                customization.MalePants[n_MalePants].SetActive(true);

        }
        else if (CurrentGenderSelected == "female")
        {
            //get player preferences
            string FemaleOutfit = PlayerPrefs.GetString("FemaleOutfit");
            string[] sFemaleOutfit = FemaleOutfit.Split(',');   //females outfit

            //female outfit
            int n_FemaleMask = int.Parse(sFemaleOutfit[0]);
            int n_FemaleShirt = int.Parse(sFemaleOutfit[1]);
            int n_FemalePants = int.Parse(sFemaleOutfit[2]);

            //female masks
            if (customization.FemaleMasks[n_FemaleMask] != null)
                customization.FemaleMasks[n_FemaleMask].SetActive(true);

            //activate hair for non hair hidden masks
            if (customization.FemaleMasksHideHair[n_FemaleMask])
            {
                customization.FemaleHairObject.SetActive(false);
            }
            else
            {
                customization.FemaleHairObject.SetActive(true);
            }

            //female shirts
            if (customization.FemaleShirts[n_FemaleShirt] != null)
            {
                // Female shirts cover the bare arms object the same way the male shirt covers the
                // torso.
                customization.FemaleArmsObject.SetActive(false);
                customization.FemaleShirts[n_FemaleShirt].SetActive(true);
            }
            else
            {
                customization.FemaleArmsObject.SetActive(true);
            }

            //female pants
            if (customization.FemalePants[n_FemalePants] != null)
            {
                // Unlike the male branch, female pants also swap out the bare legs object, which
                // returns when the slot is null.
                customization.FemaleLegsObject.SetActive(false);
                customization.FemalePants[n_FemalePants].SetActive(true);
            }
            else
            {
                customization.FemaleLegsObject.SetActive(true);
            }

        }
    }

}
