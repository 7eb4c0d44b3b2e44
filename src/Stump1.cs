using System.Collections;
using UnityEngine;

/// <summary>
/// Drives the stumps' Animator: they stand for each delivery, and the bails fly when the ball
/// hits them, when an inside edge runs on to them, or when the batsman treads on them
/// (hit-wicket). The wicket itself is booked by the collider code and SuperGameManager, not here.
/// </summary>
public class Stump1 : MonoBehaviour
{
    public Animator anim;
    /// <summary>
    /// Speed restored by resume. Before any pause it holds 0 unless set in the Inspector.
    /// </summary>
    public float animPauseSpeed;
    /// <summary>
    /// Seconds from the inside edge until the deflected ball reaches the stumps.
    /// </summary>
    public float insideEdgeDelay = 0.25f;

    int hashIdle = Animator.StringToHash("Idle");
    int hashStumpHit = Animator.StringToHash("StumpHit");
    int hashHitWicket = Animator.StringToHash("HitWicket");

    /// <summary>
    /// Stands the stumps up again for the next delivery. They stand the same for pace and spin.
    /// </summary>
    public void startIdle(bool spin)
    {
        anim.SetTrigger(hashIdle);
    }

    /// <summary>
    /// Called with the name of the stump collider the ball hit. Each stump's collider is named
    /// after the trigger that knocks that stump, so off, middle and leg stump fall differently.
    /// </summary>
    public void ballCollided(string colliderName)
    {
        anim.SetTrigger(colliderName);
    }

    /// <summary>
    /// BatsmanController calls this once the wrong-side shot reaches 80% of its clip; it has
    /// already set handleHitWicketException, so the next report of the ball is booked as
    /// HITWICKET.
    /// </summary>
    public void triggerHitWicket()
    {
        anim.SetTrigger(hashHitWicket);
    }

    /// <summary>
    /// Started by Ball3 when the shot's flight is an inside edge on to the stumps.
    /// </summary>
    public IEnumerator insideEdgeStump()
    {
        yield return new WaitForSeconds(insideEdgeDelay);
        anim.SetTrigger(hashStumpHit);
    }

    public void pause()
    {
        // Only a non-zero speed is saved, so a second pause keeps the real speed.
        if (anim.speed != 0.0f)
        {
            animPauseSpeed = anim.speed;
        }
        anim.speed = 0.0f;
    }

    public void resume()
    {
        anim.speed = animPauseSpeed;
    }
}
