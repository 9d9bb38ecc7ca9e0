/*
 * Handles a clue pickup. The first time the player enters its trigger, it marks clue number
 * IndiceNB as known in InventaireIndice and adds one to the counter for IndiceColor. When FadeOn
 * is set, it also flags TimerGlobal.GameFinished, plays the fade animation and loads SceneNB one
 * second later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class CollectIndice : MonoBehaviour
{
    public int IndiceColor; // 1 = Rouge, 2 = Jaune, 3 = Bleu
    public int IndiceNB = 1;
    public int SceneNB;
    public Animator FadeAnim;
    public string AnimName;
    public bool FadeOn = true;
    /// <summary>
    /// Set on the first pickup, so entering the trigger again never counts the same clue twice.
    /// </summary>
    private bool _collected;
    // IndiceColor pour savoir quel indice on doit presenter 
    //IndiceNB Sert à savoir quelle indice on connait


    // Update is called once per frame
    void Update()
    {
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player" && !_collected)
        {
            _collected = true;
            // IndiceNB values outside 1 to 6 set no clue flag, but the color counter below still
            // goes up.
            if(IndiceNB == 1)
            {
                InventaireIndice.IndiceN1 = true;
            }
            if(IndiceNB == 2)
            {
                InventaireIndice.IndiceN2 = true;
            }
            if(IndiceNB == 3)
            {
                InventaireIndice.IndiceN3 = true;
            }
            if(IndiceNB == 4)
            {
                InventaireIndice.IndiceN4 = true;
            }
            if(IndiceNB == 5)
            {
                InventaireIndice.IndiceN5 = true;
            }
            if(IndiceNB == 6)
            {
                InventaireIndice.IndiceN6 = true;
            }
            if(IndiceColor == 1)
            {
                InventaireIndice.NBIndiceRed++;
            }
            else if(IndiceColor == 2)
            {
                InventaireIndice.NBIndiceYellow++;
            }
            else if(IndiceColor == 3)
            {
                InventaireIndice.NBIndiceBlue++;
            }
            
            // The coroutine and the fade start in the same frame, so the one-second wait gives the
            // fade time to play before the scene changes.
            if(FadeOn)
            {
                TimerGlobal.GameFinished = true;
                StartCoroutine(GoCyberCave());
                FadeAnim.Play(AnimName);
            }
        }   
    }
    IEnumerator GoCyberCave()
    {
        yield return new WaitForSeconds(1f);
        SceneManager.LoadScene(SceneNB);
    }
}
