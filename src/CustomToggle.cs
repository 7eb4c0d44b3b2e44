using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Toggle))]
public class CustomToggle : MonoBehaviour {

	public Sprite onSprite;
	public Sprite offSprite;
	public Toggle toggle ;
	public Image checkMarkImage;
	public bool savingToPlayerPrefs;
	public string playerPrefString;

	void Awake () 
	{
		if(checkMarkImage == null)
		{
			checkMarkImage = transform.Find ("Background/Checkmark").GetComponent<Image>();
		}
		if(toggle == null)
		{
			toggle = GetComponent<Toggle> ();
		}
		// With no graphic set, the Toggle no longer fades the checkmark when off, so the image
		// stays shown and the listener below swaps its sprite.
		toggle.graphic = null;
		toggle.onValueChanged.AddListener ((bool on) => {
			if(on)
			checkMarkImage.sprite = onSprite;
			else
				checkMarkImage.sprite = offSprite;
			if(savingToPlayerPrefs)
				PlayerPrefs.SetInt(playerPrefString, on ? 1 : 0);
		});
	
	}

	void OnEnable()
	{
		// The references are resolved in Awake, which runs before the first OnEnable. The sprite is
		// set here too, since setting isOn to its current value fires no listener. A missing key
		// reads as 0, which means off.
		if(savingToPlayerPrefs)
		{
			if(PlayerPrefs.GetInt(playerPrefString) ==1)
			{
				toggle.isOn = true;
				checkMarkImage.sprite = onSprite;
			}
			else
			{
				toggle.isOn = false;
				checkMarkImage.sprite = offSprite;
			}
		}
	}
}
