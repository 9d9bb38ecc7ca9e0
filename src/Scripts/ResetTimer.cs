/*
 * Clears TimerGlobal.TimerFinish so the shared countdown can resume ticking.
 */
using UnityEngine;

public class ResetTimer : MonoBehaviour
{
    public void RestTimer()
    {
        TimerGlobal.TimerFinish = false;
    }
}
