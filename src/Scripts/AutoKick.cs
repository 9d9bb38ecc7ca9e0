/*
 * Loads scene NBScene as soon as the shared countdown TimerGlobal.timeLeft falls to MinValueTime
 * or below.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class AutoKick : MonoBehaviour
{

    public int NBScene;
    public float MinValueTime;
    // Update is called once per frame
    void Update()
    {
        if(TimerGlobal.timeLeft<= MinValueTime)
        {
            SceneManager.LoadScene(NBScene);
        }
    }
}
