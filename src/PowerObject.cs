/*
 * Shows one of three paired powerup visuals under a shared holder and plays a reveal animation on
 * two animators at once. showPowerup turns on the holder, enables one slot index in both arrays
 * and disables the other two, sets both animator speeds and fires their trigger. hidePowerup
 * clears that trigger and hides the holder.
 */
using UnityEngine;

public class PowerObject : MonoBehaviour
{
    public Animator anim1,anim2;
    public GameObject powerupsHolder;
    public GameObject[] powerups1;
    public GameObject[] powerups2;
    // Start is called before the first frame update
    void Start()
    {
        // Start hides the holder and the first three entries of powerups1, so powerups1 needs at
        // least three elements; showPowerup also reads three entries of powerups2.
        powerupsHolder.SetActive(false);
        powerups1[0].SetActive(false);
        powerups1[1].SetActive(false);
        powerups1[2].SetActive(false);
    }

public void showPowerup(int powerupNumber)
    {
        powerupsHolder.SetActive(true);
        // Any value other than 1 or 2, such as 0 or 7, falls to the third slot at speed 1; slot 1
        // plays at 0.8 and slot 2 at 0.5.
        if(powerupNumber == 1)
        {
        powerups1[0].SetActive(true);     
        powerups1[1].SetActive(false);
        powerups1[2].SetActive(false);

        powerups2[0].SetActive(true);     
        powerups2[1].SetActive(false);
        powerups2[2].SetActive(false);
        anim1.speed = 0.8f;
        anim2.speed = 0.8f;


        }
        else if(powerupNumber == 2)
        {
        powerups1[0].SetActive(false);     
        powerups1[1].SetActive(true);
        powerups1[2].SetActive(false);

        powerups2[0].SetActive(false);     
        powerups2[1].SetActive(true);
        powerups2[2].SetActive(false);
        anim1.speed = 0.5f;
        anim2.speed = 0.5f;


        }
        else
        {
        powerups1[0].SetActive(false);     
        powerups1[1].SetActive(false);
        powerups1[2].SetActive(true);

        powerups2[0].SetActive(false);     
        powerups2[1].SetActive(false);
        powerups2[2].SetActive(true);
        anim1.speed = 1f;
        anim2.speed = 1f;
        }

        anim1.SetTrigger("showPowerup");
        anim2.SetTrigger("showPowerup");
    }
    public void hidePowerup()
    {
        // Resetting clears the trigger if the animators never consumed it, so a pending trigger
        // cannot replay the reveal later.
        anim1.ResetTrigger("showPowerup");
        anim2.ResetTrigger("showPowerup");

        powerupsHolder.SetActive(false);
    }
}
