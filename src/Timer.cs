using UnityEngine;

/// <summary>
/// A countdown: Set loads duration seconds, startTimer runs it down to zero with the game time.
/// </summary>
public class Timer : MonoBehaviour
{
    public float duration;
    public float timeLeft;
    public bool isRunning;

    public void Set()
    {
        timeLeft = duration;
        isRunning = false;
    }

    public void startTimer()
    {
        isRunning = true;
    }

    private void Update()
    {
        if (isRunning)
        {
            timeLeft -= Time.deltaTime;
            if (timeLeft <= 0f)
            {
                timeLeft = 0f;
                isRunning = false;
            }
        }
    }
}
