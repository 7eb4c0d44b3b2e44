using UnityEngine;

/// <summary>
/// Blur image effect on the camera, behind the extra-life panel. The blur is drawn while the
/// component is enabled; this class only switches itself and keeps the settings it was given.
/// </summary>
public class BoxBlur : MonoBehaviour
{
    public int downsample;
    public int blurIterations;

    public void activateBoxBlur(int downsample, int blurIterations)
    {
        this.downsample = downsample;
        this.blurIterations = blurIterations;
        enabled = true;
    }

    public void deactivateBoxBlur()
    {
        enabled = false;
    }
}
