using System;
using UnityEngine;

/// <summary>
/// Energy, the lives a match costs, kept as the StoreManager ENERGY balance. While the balance is
/// under MAX_LIVES one life comes back every LIFE_REFILL_SECONDS, counted from a clock saved in
/// PlayerPrefs, so lives also come back while the game is closed. Rewards may lift the balance over
/// MAX_LIVES; the clock waits until it drops below again. A player who has never had lives starts
/// with MAX_LIVES.
/// </summary>
public class LivesManager : MonoBehaviour
{
    public const int MAX_LIVES = 5;
    public const int LIFE_REFILL_SECONDS = 30 * 60;

    /// <summary>
    /// Seconds since TIME_ORIGIN at which the current refill interval began: the time the first
    /// life was spent from a full balance, moved on by one interval for each life given back.
    /// </summary>
    private const string REFILL_CLOCK_KEY = "LivesRefillClock";
    private static readonly DateTime TIME_ORIGIN = new DateTime(2020, 1, 1, 0, 0, 0, DateTimeKind.Utc);

    public bool canPlay()
    {
        refillByTime();
        return StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID) > 0;
    }

    /// <summary>
    /// Callers check canPlay first.
    /// </summary>
    public void looseOneLife()
    {
        refillByTime();
        StoreManager.Take(StoreManager.ENERGY_ITEM_ID, 1);
    }

    /// <summary>
    /// Adds all the lives, even past MAX_LIVES: they are rewards (a watched video, a won level).
    /// </summary>
    public void refillMutipleLives(int lives)
    {
        refillByTime();
        StoreManager.Give(StoreManager.ENERGY_ITEM_ID, lives);
    }

    /// <summary>
    /// Time until the next life comes back, as minutes and seconds: "29:59". "00:00" when the
    /// balance is full.
    /// </summary>
    public string getTimeLeftMsg()
    {
        refillByTime();
        int secondsLeft = 0;
        if (StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID) < MAX_LIVES)
        {
            secondsLeft = LIFE_REFILL_SECONDS - (secondsNow() - PlayerPrefs.GetInt(REFILL_CLOCK_KEY));
        }
        return string.Format("{0:00}:{1:00}", secondsLeft / 60, secondsLeft % 60);
    }

    private void refillByTime()
    {
        int lives = StoreManager.GetBalance(StoreManager.ENERGY_ITEM_ID);
        int now = secondsNow();

        if (!PlayerPrefs.HasKey(REFILL_CLOCK_KEY))
        {
            // First start: a full set of lives.
            if (lives < MAX_LIVES)
            {
                StoreManager.Give(StoreManager.ENERGY_ITEM_ID, MAX_LIVES - lives);
            }
            setRefillClock(now);
            return;
        }

        if (lives >= MAX_LIVES)
        {
            // Full: the clock follows the present, so the next life spent starts a whole interval.
            setRefillClock(now);
            return;
        }

        int clock = PlayerPrefs.GetInt(REFILL_CLOCK_KEY);
        int livesEarned = (now - clock) / LIFE_REFILL_SECONDS;
        if (livesEarned > 0)
        {
            StoreManager.Give(StoreManager.ENERGY_ITEM_ID, Math.Min(livesEarned, MAX_LIVES - lives));
            setRefillClock(clock + livesEarned * LIFE_REFILL_SECONDS);
        }
    }

    private void setRefillClock(int seconds)
    {
        PlayerPrefs.SetInt(REFILL_CLOCK_KEY, seconds);
        PlayerPrefs.Save();
    }

    /// <summary>
    /// An int of seconds from 2020 lasts until 2088.
    /// </summary>
    private static int secondsNow()
    {
        return (int)(DateTime.UtcNow - TIME_ORIGIN).TotalSeconds;
    }
}
