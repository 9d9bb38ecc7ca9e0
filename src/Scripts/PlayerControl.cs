/*
 * Moves the player by changing the transform directly rather than through physics, except for
 * jumps, which set the Rigidbody2D velocity. In normal mode, horizontal input or D/A walks and
 * flips the sprite through localScale.x. Space jumps when the Jump ground checker reports
 * grounded. When IsUsingALadder is set by Ladder or DevKit, vertical input moves the player, and
 * horizontal movement still applies.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    public Animator AnimatorPlayer;
    private Rigidbody2D _rb2d;
    public bool isOnGrounded = true;
    public Jump GroundChecker;
    public bool IsUsingALadder;
    public float Speed = 3f;
    /// <summary>
    /// Written straight into the y velocity, so it acts as units per second rather than as an
    /// impulse.
    /// </summary>
    public float JumpSpeed = 150f;
    




    // Start is called before the first frame update
    void Start()
    {
        _rb2d = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        // For keyboard axes GetAxisRaw gives -1, 0 or 1, so each frame moves Speed * deltaTime
        // units; for example, 3 * 0.02 = 0.06 units at 50 fps.
        Vector3 MovementOnX = new Vector3(Input.GetAxisRaw("Horizontal"),0f,0f);
        Vector3 MovementOnY = new Vector3(0f, Input.GetAxisRaw("Vertical"), 0f);
        if (!IsUsingALadder)
        {
            // Holding D with a zero axis value still plays the walk animation and flips the
            // sprite, but MovementOnX is zero, so no distance is added.
            if (MovementOnX.x > 0 || Input.GetKey(KeyCode.D))
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
                transform.localPosition += MovementOnX * Time.deltaTime * Speed;
                AnimatorPlayer.SetBool("IsWalking", true);
            }
            else if (MovementOnX.x < 0 || Input.GetKey(KeyCode.A))
            {
                transform.localScale = new Vector3(-1, 1f, 1f);
                AnimatorPlayer.SetBool("IsWalking", true);
                transform.localPosition += MovementOnX * Time.deltaTime * Speed;
            }
            else
            {
                AnimatorPlayer.SetBool("IsWalking", false);
            }


            if (Input.GetKey(KeyCode.Space) && GroundChecker.isGrounded == true)
            {
                // Replaces the whole velocity, so any horizontal velocity the body had is cleared
                // when the jump starts.
                _rb2d.velocity = new Vector3(0f, JumpSpeed, 0f);
                GroundChecker.isGrounded = true;
            }
        }
        if(IsUsingALadder)
        {
            if(MovementOnY.y > 0 || Input.GetKey(KeyCode.D))
            {
                transform.localPosition += MovementOnY * Time.deltaTime * Speed;
                AnimatorPlayer.SetBool("IsWalking", false);
            }
            else if(MovementOnY.y < 0 || Input.GetKey(KeyCode.A))
            {
                transform.localPosition += MovementOnY * Time.deltaTime * Speed;
                AnimatorPlayer.SetBool("IsWalking", false);
            }
            else
            {
                
               
            }
            // Sideways movement and sprite flipping are repeated here so the player can still move
            // left and right while on a ladder.
            if (MovementOnX.x > 0 || Input.GetKey(KeyCode.D))
            {
                transform.localScale = new Vector3(1f, 1f, 1f);
                transform.localPosition += MovementOnX * Time.deltaTime * Speed;
                AnimatorPlayer.SetBool("IsWalking", true);
            }
            else if (MovementOnX.x < 0 || Input.GetKey(KeyCode.A))
            {
                transform.localScale = new Vector3(-1, 1f, 1f);
                AnimatorPlayer.SetBool("IsWalking", true);
                transform.localPosition += MovementOnX * Time.deltaTime * Speed;
            }
            else
            {
                AnimatorPlayer.SetBool("IsWalking", false);
            }
        }
        
        
    }
    
}
