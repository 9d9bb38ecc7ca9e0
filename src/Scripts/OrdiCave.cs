/*
 * A computer terminal that TimerGlobal switches on through IsActivated. While active, it shows the
 * alert and opens through the "IsOpen" animator bool. With the player inside its trigger, it shows
 * the interaction prompt, and E sets FadeOn. FadeOn plays the fade and loads scene
 * TimerGlobal.LevelNB after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class OrdiCave : MonoBehaviour
{
    public bool IsActivated;
    private bool _canBeUse;
    public GameObject Alerte;
    public int LevelNB;

    public Animator FadeAnim;
    public string AnimName;
    public bool FadeOn;
    public GameObject InteractionOBJ;
    private Animator AnimOrdi;
    public bool IfTuto;


    private void Start()
    {
        // In the tutorial, the inspector's LevelNB is written into the shared TimerGlobal.LevelNB,
        // which the coroutine later loads.
        if (IfTuto)
        {
            TimerGlobal.LevelNB = LevelNB;
        }
        AnimOrdi = GetComponent<Animator>();
    }
    // Update is called once per frame
    void Update()
    {
        
        if (IsActivated)
        {
            Alerte.SetActive(true);
            if (_canBeUse)
            {
                InteractionOBJ.SetActive(true);
                if (Input.GetKeyDown(KeyCode.E))
                {
                    FadeOn = true; 
                }
                
            }
            else
            {
                InteractionOBJ.SetActive(false);
            }
        }
        // When inactive, the alert is hidden here; the interaction prompt is left in whatever
        // state it last had.
        if(IsActivated)
        {
            AnimOrdi.SetBool("IsOpen", true);
        }
        else
        {
            AnimOrdi.SetBool("IsOpen", false);
            Alerte.SetActive(false);
        }
       
       if(FadeOn)
        {
            // Cleared first so the coroutine and the fade start only once per request.
            FadeOn = false;
            StartCoroutine(GoCyberCave());
            FadeAnim.Play(AnimName);
        }
    }
     IEnumerator GoCyberCave()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(TimerGlobal.LevelNB);
    }


    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            _canBeUse = true;           
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            _canBeUse = false;  
        }
    }

}
