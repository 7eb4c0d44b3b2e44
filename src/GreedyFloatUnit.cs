using GreedyGame.Runtime;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows the sponsored button only while a campaign is available, with the ad texture as its
/// sprite.
/// </summary>
public class GreedyFloatUnit : MonoBehaviour
{
    public string floatUnitId;
    Texture2D tex;

    void OnEnable()
    {
        updateButtonImage();
    }

    void updateButtonImage()
    {
        if(GreedyCampaignLoader.greedyCampaignAvailable)
        {
            loadAdTexture();
            gameObject.SetActive(true);
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    void loadAdTexture()
    {
        // The sprite is replaced only when the callback runs with a texture, so the button keeps
        // its previous image until the texture arrives.
        GreedyGameAgent.Instance.getFloatUnitTexture(floatUnitId, (unitid, texture) =>
        { 
            this.tex = texture;
            if (tex)
                GetComponent<Image>().sprite = Sprite.Create(tex, new Rect(0, 0, tex.width, tex.height), new Vector2(0.5f, 0.5f));
        });
    }

    public void OnClickButton()
    {
        if (!gameObject.activeInHierarchy) return;
        GreedyGameAgent.Instance.showEngagementWindow(floatUnitId);
    }
}
