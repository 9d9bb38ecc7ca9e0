/*
 * Runs the single persistent game countdown from 900 seconds and the level sequence tied to it.
 * Awake keeps the first instance across scene loads and destroys any later one. Each frame it
 * subtracts deltaTime scaled by GameManager.SpeedDelay, then finds the time band of about 138
 * seconds. For that band it activates one OrdiCave terminal and sets the static LevelNB that the
 * terminals load. If that band's clue is already held, it closes the terminal and fast-forwards
 * time while showing the speed-up arrow. When time runs out, it loads scene 8, clears the clue
 * flags and resets the time to 900.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TimerGlobal : MonoBehaviour
{
    /// <summary>
    /// Static, so it survives scene loads and is read by AutoKick and GameManager; the code resets
    /// it to 900 only when it runs out.
    /// </summary>
    public static float timeLeft = 900.0f;
    public Text text;
    public static int LevelNB;
    public GameObject FlecheSpeedUp;
    public OrdiCave Ordi1;
    public OrdiCave Ordi2;
    public OrdiCave Ordi3;
    public static bool GameFinished;
    /// <summary>
    /// Static guard shared by all instances. The first Awake sets it, and any later copy, such as
    /// one created when its scene is loaded again, destroys itself.
    /// </summary>
    private static bool created = false;
    public static bool TimerFinish;

    void Start()
    {
        GameManager.SpeedDelay = 1f;
        TimerFinish = false;
    }
    void Awake()
    {
       if(!created)
        {
            DontDestroyOnLoad(this.gameObject);
            created = true;
            Debug.Log("Awake: " + this.gameObject);
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
   
    // Update is called once per frame
    void Update()
    {

        // Time stops falling while TimerFinish is set, until ResetTimer clears it. For example, at
        // SpeedDelay 20 and a 0.02 s frame, 0.4 s is removed per frame.
        if (timeLeft >= 0 && TimerFinish == false)
        {
            timeLeft -= Time.deltaTime * GameManager.SpeedDelay;
            text.text = "Temps :" + Mathf.Round(timeLeft) + "S";
            Debug.Log("test");
        }

        // Bands are checked from the highest time down. Each band activates one terminal and sets
        // LevelNB, the scene index a terminal loads, from 2 in the first band to 7 in the last.
        if (timeLeft <= 900 && timeLeft >= 763)
        {
            Ordi1.IsActivated = true;
            Ordi2.IsActivated = false;
            Ordi3.IsActivated = false;
            LevelNB = 2;
            // Holding this band's clue closes the terminal and runs time 20 times faster to skip
            // to the next band; for example, up to 137 s passes in about 7 s.
            if (InventaireIndice.IndiceN1)
            {
               Ordi1.IsActivated = false;
                GameManager.SpeedDelay = 20;
                FlecheSpeedUp.SetActive(true);
            }
            else
            {
                FlecheSpeedUp.SetActive(false);
                GameManager.SpeedDelay = 1;
            }
        }
        else if (timeLeft <= 762 && timeLeft >= 625)
        {
            FlecheSpeedUp.SetActive(false);
            Ordi2.IsActivated = true;
            Ordi1.IsActivated = false;
            Ordi3.IsActivated = false;
            LevelNB = 3;
            if(InventaireIndice.IndiceN2)
            {
                FlecheSpeedUp.SetActive(true);
                GameManager.SpeedDelay = 20;
                Ordi2.IsActivated = false;
            }
            else
            {
                FlecheSpeedUp.SetActive(false);
                GameManager.SpeedDelay = 1;
            }
            
        }
        else if (timeLeft <= 624 && timeLeft >= 487)
        {
            Ordi3.IsActivated = true;
            Ordi2.IsActivated = false;
            Ordi1.IsActivated = false;
            LevelNB = 4;
            if(InventaireIndice.IndiceN3)
            {
                Ordi3.IsActivated = false;
                GameManager.SpeedDelay = 20;
                FlecheSpeedUp.SetActive(true);
            }
            else
            {
                FlecheSpeedUp.SetActive(false);
                GameManager.SpeedDelay = 1;
            }
        }
        else if (timeLeft <= 486 && timeLeft >= 349)
        {
            Ordi3.IsActivated = true;
            Ordi2.IsActivated = false;
            Ordi1.IsActivated = false;
            LevelNB = 5;
            if(InventaireIndice.IndiceN4)
            {
                FlecheSpeedUp.SetActive(true);
                Ordi3.IsActivated = false;
                GameManager.SpeedDelay = 20;
            }
            else
            {
                FlecheSpeedUp.SetActive(false);
                GameManager.SpeedDelay = 1;
            }
        }
        else if (timeLeft <= 348 && timeLeft >= 211)
        {
            Ordi2.IsActivated = true;
            Ordi3.IsActivated = false;
            Ordi1.IsActivated = false;
            LevelNB = 6;
            if(InventaireIndice.IndiceN5)
            {
                FlecheSpeedUp.SetActive(true);
                Ordi2.IsActivated = false;
                GameManager.SpeedDelay = 20;
            }
            else
            {
                FlecheSpeedUp.SetActive(false);
                GameManager.SpeedDelay = 1;
            }
        }
        else if (timeLeft <= 210 && timeLeft >= 1)
        {
            Ordi1.IsActivated = true;
            Ordi2.IsActivated = false;
            Ordi3.IsActivated = false;
            LevelNB = 7;
            if (InventaireIndice.IndiceN6)
            {
                FlecheSpeedUp.SetActive(true);
                Ordi1.IsActivated = false;
                // The last band skips at 40 times, so up to 209 s passes in about 5 s.
                GameManager.SpeedDelay = 40;
            }
            else
            {
                FlecheSpeedUp.SetActive(false);
                GameManager.SpeedDelay = 1;
            }
        }
        // Runs once per countdown, because TimerFinish then blocks both this block and the
        // decrement. The color counts in InventaireIndice are not reset here, only the clue flags.
        if (timeLeft <= 0 && TimerFinish == false)
        {
            GameManager.SpeedDelay = 1f;
            // SceneManager.LoadScene takes effect on the next frame, so the resets below still run
            // in this Update.
            SceneManager.LoadScene(8);
            text.text = string.Empty;
            TimerFinish = true;
            InventaireIndice.IndiceN1 = false;
            InventaireIndice.IndiceN2 = false;
            InventaireIndice.IndiceN3 = false;
            InventaireIndice.IndiceN4 = false;
            InventaireIndice.IndiceN5 = false;
            InventaireIndice.IndiceN6 = false;
            // Restored to 900 so the next run starts in the first band once TimerFinish is
            // cleared.
            timeLeft = 900;
        }

        Debug.Log(timeLeft);
    }
}
