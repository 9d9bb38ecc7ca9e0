/*
 * Toggles a door with F while the player is inside its trigger. Every frame it disables or enables
 * the blocking hitbox and sets the animator's "IsOpened" bool to match the open state.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
    /// <summary>
    /// Set only by the trigger callbacks; it gates the F key so the door works only within range.
    /// </summary>
    private bool _doorCanBeOpen;
    public bool DoorIsOpen;
    public Animator DoorAnim;
    public GameObject TextIndication;
    public GameObject DoorHitBox;
    
    // Update is called once per frame
    void Update()
    {
        if(_doorCanBeOpen && DoorIsOpen == false && Input.GetKeyDown(KeyCode.F))
        {
            DoorIsOpen = true;
        }
        else if(_doorCanBeOpen && DoorIsOpen == true && Input.GetKeyDown(KeyCode.F))
        {
            DoorIsOpen = false;
        }
        // Applied each frame, so an open door stays open after the player leaves.
        if(DoorIsOpen)
        {
            DoorHitBox.SetActive(false);
            DoorAnim.SetBool("IsOpened", true);
        }
        else
        {
            DoorHitBox.SetActive(true);
            DoorAnim.SetBool("IsOpened", false);
        }

    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            _doorCanBeOpen = true;
            TextIndication.SetActive(true);
        }
    }

    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            _doorCanBeOpen = false;
            TextIndication.SetActive(false);
        }
    }
}
