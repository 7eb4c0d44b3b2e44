using UnityEngine;

/// <summary>
/// Drives every fielder (Fielders3) together. setFielders picks each fielder's move for the shot
/// just played from shotAllocation: one entry per shot result (see getShotSlot), whose
/// fielderData holds one move number per fielder, in the order of the fielders array. A move of 0,
/// or a fielder past the end of fielderData, gets no move, so shotConnected plays that fielder's
/// default reaction.
/// </summary>
public class Fielders3Controller : MonoBehaviour
{
    public Fielders3[] fielders;
    /// <summary>
    /// Indexed by getShotSlot: 0 six, 1 four, 2 three, 3 two, 4 one, 5 any other shot (edges,
    /// late and wrong-side shots). A slot past the end gives no fielder a move.
    /// </summary>
    public FielderAllocStruct[] shotAllocation = new FielderAllocStruct[0];

    public void startIdle(int deliveryNumber, int ballNumber, bool lowForm)
    {
        for (int i = 0; i < fielders.Length; i++)
        {
            fielders[i].startIdle(deliveryNumber, ballNumber, lowForm);
        }
    }

    /// <summary>
    /// Called by BatsmanController.commonButtonPressCode once myShotTime and correctSidePressed
    /// are final for this tap, and before the ball reaches the bat.
    /// </summary>
    public void setFielders()
    {
        int slot = getShotSlot();
        if (slot >= shotAllocation.Length)
        {
            return;
        }
        int[] moves = shotAllocation[slot].fielderData;
        for (int i = 0; i < fielders.Length && i < moves.Length; i++)
        {
            if (moves[i] != 0)
            {
                fielders[i].setFielderAnimations(moves[i]);
            }
        }
    }

    /// <summary>
    /// A wrong-side tap is slot 5 whatever its timing. The six clips (SIX, SUPER_SHOT,
    /// OFFENSIVE_CORRECT_SIDE) share slot 0.
    /// </summary>
    int getShotSlot()
    {
        if (!FullGameManager.instance.batsman1.correctSidePressed)
        {
            return 5;
        }
        switch (StaticStates.myShotTime)
        {
            case StaticStates.ShotTime.SIX:
            case StaticStates.ShotTime.SUPER_SHOT:
            case StaticStates.ShotTime.OFFENSIVE_CORRECT_SIDE:
                return 0;
            case StaticStates.ShotTime.FOUR:
                return 1;
            case StaticStates.ShotTime.THREE:
                return 2;
            case StaticStates.ShotTime.TWO:
                return 3;
            case StaticStates.ShotTime.ONE:
                return 4;
            default:
                return 5;
        }
    }

    public void shotConnected()
    {
        for (int i = 0; i < fielders.Length; i++)
        {
            fielders[i].shotConnected();
        }
    }

    public void pause()
    {
        for (int i = 0; i < fielders.Length; i++)
        {
            fielders[i].pause();
        }
    }

    public void resume()
    {
        for (int i = 0; i < fielders.Length; i++)
        {
            fielders[i].resume();
        }
    }

    /// <summary>
    /// Hides every fielder for the end-of-match celebrations; nothing shows them again in the
    /// same scene.
    /// </summary>
    public void deactivateAllFielders()
    {
        for (int i = 0; i < fielders.Length; i++)
        {
            fielders[i].gameObject.SetActive(false);
        }
    }
}
