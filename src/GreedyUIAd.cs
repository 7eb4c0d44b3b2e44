/*
 * Each time the object is enabled, it shows the branded texture for adId on this Image if a
 * campaign is available, and hides the object if not.
 */
using UnityEngine;
using UnityEngine.UI;
using GreedyGame.Runtime;

public class GreedyUIAd : MonoBehaviour 
{
    public string adId;
    Image image;

	// Use this for initialization
	void Awake() 
    {
        image = GetComponent<Image>();

        
    }
	
	void OnEnable() 
    {
        if (GreedyCampaignLoader.greedyCampaignAvailable)
        {
            GreedyGameAgent.Instance.getNativeUnitTexture(adId, (unitId, brandedTexture) =>
            {
                // A missing or destroyed texture leaves the current sprite unchanged.
                if (brandedTexture)
                {
                    Rect rect = new Rect(0, 0, brandedTexture.width, brandedTexture.height);
                    image.sprite = Sprite.Create(brandedTexture, rect, new Vector2(0.5f, 0.5f), 100);
                }
            });

            gameObject.SetActive(true);
        }
        else
        {
            // Once hidden, OnEnable won't run again until other code re-enables the object.
            gameObject.SetActive(false);
        }
	}
}
