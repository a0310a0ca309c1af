/*
 * Shows a character's mask, shirt and pants from a comma-separated index string and, for the local
 * player, forwards the same string to the other clients. The string holds three indices into the
 * mask, shirt and pants arrays: "2,0,1" picks mask 2, shirt 0 and pants 1. A null array slot means
 * there is no model for that choice. Gender selects which hide-hair table applies and which
 * bare-skin object a shirt or pants replaces.
 */
using UnityEngine;

public class CosmeticsHolder : MonoBehaviour {
    public GameObject[] MasksObjects;
    public GameObject[] ShirtsObjects;
    public GameObject[] PantsObjects;

    public bool[] MaleMasksHideHair;
    public bool[] FemaleMasksHideHair;

    public GameObject HairObject;
    public GameObject BodyObject;
    public GameObject ArmsObject;
    public GameObject LegsObject;

    public void DoVisualClothing(string gender, string outfitString, bool isMine=true)
    {
        if (gender == "male")
        {
            string getOutfit = outfitString;
            string[] outfitSplit = getOutfit.Split(',');

            int maskIndex = int.Parse(outfitSplit[0]);
            int shirtIndex = int.Parse(outfitSplit[1]);
            int pantIndex = int.Parse(outfitSplit[2]);

            // masks
            if (MasksObjects[maskIndex] != null)
            {
                MasksObjects[maskIndex].SetActive(true);
            }
            // The hair flag is read even when the mask slot is null, so both hide-hair arrays need
            // an entry for every mask index.
            if(MaleMasksHideHair[maskIndex])
            {
                HairObject.SetActive(false);
            }
            else
            {
                HairObject.SetActive(true);
            }

            // top
            if (ShirtsObjects[shirtIndex] != null)
            {
                // For male characters a shirt replaces the bare body object; in the female branch
                // it replaces the arms object instead.
                BodyObject.SetActive(false);
                ShirtsObjects[shirtIndex].SetActive(true);
            }
            else
            {
                BodyObject.SetActive(true);
            }

            // bottom
            if (PantsObjects[pantIndex] != null)
            {
                PantsObjects[pantIndex].SetActive(true);
            }
        }
        else if (gender == "female")
        {
            string getOutfit = outfitString;
            string[] outfitSplit = getOutfit.Split(',');

            int maskIndex = int.Parse(outfitSplit[0]);
            int shirtIndex = int.Parse(outfitSplit[1]);
            int pantIndex = int.Parse(outfitSplit[2]);

            // masks
            if (MasksObjects[maskIndex] != null)
            {
                MasksObjects[maskIndex].SetActive(true);
            }
            if (FemaleMasksHideHair[maskIndex])
            {
                HairObject.SetActive(false);
            }
            else
            {
                HairObject.SetActive(true);
            }

            // top
            if (ShirtsObjects[shirtIndex] != null)
            {
                ArmsObject.SetActive(false);
                ShirtsObjects[shirtIndex].SetActive(true);
            }
            else
            {
                ArmsObject.SetActive(true);
            }

            // bottom
            if (PantsObjects[pantIndex] != null)
            {
                PantsObjects[pantIndex].SetActive(true);
                // Pants at index 0 are shown with the bare legs still visible, and any higher
                // index hides them; "2,0,1" therefore hides the legs.
                if (pantIndex > 0)
                {
                    LegsObject.SetActive(false);
                }
                else
                {
                    LegsObject.SetActive(true);
                }
            }
            else
            {
                LegsObject.SetActive(true);
            }
        }

        // Only the caller's own outfit is sent, and only to other clients, since this client has
        // already applied it. A gender other than male or female changes nothing visible but is
        // still sent.
        if (isMine)
        {
            string myName = GameObject.FindWithTag("Player").transform.name;
            GameObject.Find("MULTIPLAYER").GetComponent<RpcHandler>().SetPlayerClothing(PhotonTargets.Others, myName, gender, outfitString);
        }
    }
}
