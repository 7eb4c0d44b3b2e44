/*
 * Holds shared UI assets. Awake stores the instance in a static field so other code can play the
 * button sound or fetch weather sprites. The static snapshot lists outlive any single instance.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IconsManager : MonoBehaviour {
    public static IconsManager instance;
    public InAudioNode buttonPress;

    public Sprite[] weatherIcons;

    public static List<Sprite> batsmanSnapshots = new List<Sprite>();
    public static List<Sprite> bowlerSnapshots = new List<Sprite>();
    public static List<Sprite> wicketkeeperSnapshots = new List<Sprite>();

    private void Awake () {
        instance = this;
    }

    public void playButtonPressSound () {
        InAudio.Play (this.gameObject, buttonPress);
    }

    public Sprite getTeamIcon (int iconNumber) {
        return null;
    }
    /// <summary>
    /// Values other than 0 and 1 fall back to the first sprite, so weatherIcons needs at least two
    /// entries.
    /// </summary>
    public Sprite getWeatherIcon (int iconNumber) {
        switch (iconNumber) {
            case 0:
                return weatherIcons[0];
            case 1:
                return weatherIcons[1];

        }
        return weatherIcons[0];
    }

}
