/*
 * Toggles a button's pushed state with the E key, but only while the player stands in its trigger.
 * Every frame that state is then applied in one of two ways: to the visibility of an object
 * (TypeOfBTN 1) or to a named bool on another Animator (TypeOfBTN 2). The trigger callbacks set
 * PlayerCanPushBTN and show the prompt text, and Update reads the flag. In both modes the button's
 * own Animator gets the "IsPressed" bool.
 */
using UnityEngine;

public class BoutonScript : MonoBehaviour
{
    public bool BoutonIsPushed;
    public bool PlayerCanPushBTN;
    public GameObject ObjectToDisappear;
    public GameObject TextIndication;
    public Animator AnimBTN;
    public Animator OtherAnim;
    /// <summary>
    /// Name of the bool parameter set on OtherAnim; it is read only when TypeOfBTN is 2.
    /// </summary>
    public string NameCoditionAnim;

    /// <summary>
    /// 1 hides ObjectToDisappear while pushed and 2 drives OtherAnim. Any other value still toggles
    /// BoutonIsPushed but applies it to nothing.
    /// </summary>
    public int TypeOfBTN;


    // Update is called once per frame
    void Update()
    {
        //Logique Btn
        if (PlayerCanPushBTN)
        {
            if (BoutonIsPushed == false && Input.GetKeyDown(KeyCode.E))
            {
                BoutonIsPushed = true;
            }
            else if(BoutonIsPushed == true && Input.GetKeyDown(KeyCode.E))
            {
                BoutonIsPushed = false;
            }
           
        }
        //Logique pour lasser disparaitre un objet
        if (TypeOfBTN == 1)
        {
            // The state is applied every frame, not only on a press, so a button left pushed keeps
            // the object hidden after the player walks away.
            if(BoutonIsPushed)
            {
                ObjectToDisappear.SetActive(false);
                AnimBTN.SetBool("IsPressed", true);
            }
            else
            {
                ObjectToDisappear.SetActive(true);
                AnimBTN.SetBool("IsPressed", false);
            }
        }
        //Logique pour changer la condition d'une autre animation
        if(TypeOfBTN == 2)
        {
            if(BoutonIsPushed)
            {
                OtherAnim.SetBool(NameCoditionAnim,true);
                AnimBTN.SetBool("IsPressed", true);
            }
            else
            {
                OtherAnim.SetBool(NameCoditionAnim,false);
                AnimBTN.SetBool("IsPressed", false);
            }
        }
       
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            PlayerCanPushBTN = true;
            TextIndication.SetActive(true);
        }
    }
    private void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            PlayerCanPushBTN = false;
            TextIndication.SetActive(false);
        }
    }
}
