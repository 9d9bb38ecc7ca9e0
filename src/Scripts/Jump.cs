using UnityEngine;

/// <summary>
/// Ground sensor read by PlayerControl.
/// </summary>
public class Jump : MonoBehaviour
{
    public bool isGrounded = true;
    // Start is called before the first frame update
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Ground")
        {
            isGrounded = true;
            if(Input.GetKeyDown(KeyCode.W))
            {
                isGrounded = false;
            }
        }
    }
    /// <summary>
    /// Stay sets the flag again on every physics step while still on ground, undoing the W check in
    /// Enter.
    /// </summary>
    private void OnTriggerStay2D(Collider2D other)
    {
        if (other.tag == "Ground")
        {
            isGrounded = true; 
        }
        
    }
    /// <summary>
    /// Any collider leaving clears the flag, whatever its tag.
    /// </summary>
    private void OnTriggerExit2D(Collider2D other)
    {
        isGrounded = false;
    }

}
