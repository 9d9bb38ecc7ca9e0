/*
 * Terminal that sends the player back to scene 0 when E is pressed inside its trigger. The trigger
 * callbacks show the prompt and set the flag that Update checks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class TutoOrdi : MonoBehaviour
{
    private bool canGoBack;
    public GameObject InteractionOBJ;

    // Update is called once per frame
    void Update()
    {
        if(canGoBack && Input.GetKeyDown(KeyCode.E))
        {
            SceneManager.LoadScene(0);
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            InteractionOBJ.SetActive(true);
            canGoBack = true;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            InteractionOBJ.SetActive(false);
            canGoBack = false;
        }
    }
}
