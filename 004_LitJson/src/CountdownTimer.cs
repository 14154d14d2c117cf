/*
 * Counts down from a number of seconds, measured from when Seconds was last set.
 */
using System;

public class CountdownTimer
{
    public float Seconds
    {
        get
        {
            float surplus = seconds - (float)(DateTime.UtcNow - date).TotalSeconds;
            // Clamped, so an expired timer reads 0.
            return Math.Max(surplus, 0);
        }
        set
        {
            this.seconds = value;
            this.date = DateTime.UtcNow;
        }
    }
    
    private float seconds;
    private DateTime date = DateTime.UtcNow;
}
