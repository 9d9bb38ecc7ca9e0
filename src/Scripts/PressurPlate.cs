/*
 * A pressure plate that is set pressed when a collider with the tag TagForPressurePlat enters its
 * trigger and cleared when one leaves. Each frame it sets the "IsActivated" animator bool to the
 * pressed state. If Appears is true, OBJ is shown while pressed; if Appears is false, OBJ is
 * hidden while pressed.
 */
using UnityEngine;

public class PressurPlate : MonoBehaviour
{
    public bool Appears = true;
    public bool IsPressed;
    public GameObject OBJ;
    public Animator AnimPPlate;
    public string TagForPressurePlat;
    
    // Update is called once per frame
    void Update()
    {
        if(Appears == true)
        {
            if (IsPressed)
            {
                OBJ.SetActive(true);
                AnimPPlate.SetBool("IsActivated", true);
            }
            else
            {
                OBJ.SetActive(false);
                AnimPPlate.SetBool("IsActivated", false);
            }
        }
        else
        {
            if(IsPressed)
            {
                AnimPPlate.SetBool("IsActivated",true);
                OBJ.SetActive(false);
            }
            else
            {
                AnimPPlate.SetBool("IsActivated", false);
                OBJ.SetActive(true);
            }
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if (other.tag == TagForPressurePlat)
        {
            IsPressed = true;
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == TagForPressurePlat)
        {
            // Any one matching collider leaving clears the flag, even if another matching collider
            // is still on the plate.
            IsPressed = false;
        }
    }
}
