/*
 * Holds static game values shared across scenes. SpeedDelay is the multiplier TimerGlobal applies
 * to the countdown, and there is one win flag per level. Update clears each flag when the shared
 * timer reaches that level's boundary. The first check uses <= 762, while the others compare for
 * exact equality.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManager : MonoBehaviour
{
    public static float SpeedDelay = 1f;
    public static bool Niveau1Win;
    public static bool Niveau2Win;
    public static bool Niveau3Win;
    public static bool Niveau4Win;
    public static bool Niveau5Win;
    public static bool Niveau6Win;

    

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if(TimerGlobal.timeLeft <= 762f)
        {
            Niveau1Win = false;
        }
        if(TimerGlobal.timeLeft == 624f)
        {
            Niveau2Win = false;
        }
        if(TimerGlobal.timeLeft == 486f)
        {
            Niveau3Win = false;
        }
        if(TimerGlobal.timeLeft == 348f)
        {
            Niveau4Win = false;
        }
        if (TimerGlobal.timeLeft == 210f)
        {
            Niveau5Win = false;
        }
        if (TimerGlobal.timeLeft == 0f)
        {
            Niveau6Win = false;
        }       
    }


    
}
