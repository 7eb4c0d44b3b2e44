/*
 * Turns the ball's first trigger contact in a delivery into game reactions. A bat, stumps,
 * shot-miss or body contact each fires its own handlers and reports a result string to
 * SuperGameManager. A one-shot flag makes only the first such outcome count, and startIdle re-arms
 * it. Pitch, wicketkeeper-trigger and untagged contacts re-arm it too, so they don't use up the
 * outcome.
 */
using UnityEngine;
using UnityEngine.UI;

public class BallColliderDetect : MonoBehaviour
{
    /// <summary>
    /// While true, the next trigger is handled; OnTriggerEnter clears it on entry.
    /// </summary>
    public bool
firstCollision;
    public BatsmanController batsman1;
    public Stump1 stump1;

    public GameObject ball2;
    public Fielders3Controller fielders3Controller;
    public CameraScript2 cameraScript2;
    public Ball3 ball3;

    public Deliveries1 deliveries1;
    public BodyHit1 bodyHit1;
    public WicketkeeperController wicketkeeper1;

    /// <summary>
    /// Until this runs, or the flag is set true elsewhere, every trigger is ignored.
    /// </summary>
    public void startIdle()
    {
        firstCollision = true;
    }

    void OnTriggerEnter(Collider other)
    {
        if (firstCollision)
        {

            // Cleared before branching so that later triggers from the same delivery are ignored
            // unless a branch below sets it back.
            firstCollision = false;
            string ballHitCheck = string.Empty;
            if (other.tag == "Bat")
            {
                deliveries1.hideThisBallForBall3();
                ball3.triggerBall3();

                fielders3Controller.shotConnected();
                cameraScript2.camera3();

                ballHitCheck = "Bat";




                // A bat contact with late or wrong-side shot timing also makes the keeper appeal.
                if (StaticStates.myShotTime == StaticStates.ShotTime.LATE_OUT_RIGHT_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.DEFENSIVE_WRONG_SIDE || StaticStates.myShotTime == StaticStates.ShotTime.OFFENSIVE_WRONG_SIDE)
                {
                    wicketkeeper1.triggerWicketkeeperAppealAnimation();
                }

                SuperGameManager.instance.ballConnected(ballHitCheck);
            }
            else if (other.tag == "Stumps")
            {
                stump1.ballCollided(other.name);
                wicketkeeper1.triggerWicketkeeperAppealAnimation();
                ballHitCheck = "Stumps";
                SuperGameManager.instance.ballConnected(ballHitCheck);
            }
            else if (other.tag == "ShotMiss")
            {
                wicketkeeper1.showGloveBall();
                deliveries1.showBallAndComponentStatus(false);
                ballHitCheck = "ShotMiss";
                SuperGameManager.instance.ballConnected(ballHitCheck);
            }
            else if (other.tag == "Body")
            {
                bodyHit1.bodyHit(ball2.transform.position);
                deliveries1.showBallAndComponentStatus(false);
                wicketkeeper1.triggerWicketkeeperAppealAnimation();
                ballHitCheck = "Body";
                SuperGameManager.instance.ballConnected(ballHitCheck);
            }

            // These checks run after the chain and set the flag back, so a bounce, the keeper zone
            // or an untagged object doesn't end detection.
            if (other.tag == "Pitch")
            {
                firstCollision = true;
            }


            if (other.tag == "WKTrigger")
            {
                firstCollision = true;
                wicketkeeper1.triggerWicketkeeperCatchAnimation();
            }

            if (other.tag == "Untagged")
            {
                firstCollision = true;
            }
        }
    }
}
