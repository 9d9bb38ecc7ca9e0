/*
 * Lets the player climb while inside the ladder trigger. W or S starts climbing, and Space or
 * leaving the trigger stops it. While climbing, it puts PlayerControl into ladder mode, removes
 * gravity, hides HitBoxs and freezes the vertical position. When climbing ends, it restores
 * gravity 1, the hitboxes and a rotation-only freeze, once.
 */
using UnityEngine;

public class Ladder : MonoBehaviour
{
    private bool _canUseLadder;
    public bool UsingLadder;
    public PlayerControl PlayerScript;
    public Rigidbody2D PlayerRB2D;
    public GameObject HitBoxs;
    public GameObject Interaction;
    /// <summary>
    /// Cleared when climbing starts and set by the restore block, so the restore runs once instead
    /// of every frame and does not keep overwriting the player's body. It defaults to false, so the
    /// restore also runs once on the first frame.
    /// </summary>
    private bool _stopReloadingPlayer;
    
    // Update is called once per frame
    void Update()
    {
        // GetKey rather than GetKeyDown, so holding W or S when entering the ladder starts
        // climbing at once.
        if(_canUseLadder && UsingLadder == false && Input.GetKey(KeyCode.W))
        {
            UsingLadder = true;
            _stopReloadingPlayer = false;
        }
        else if(_canUseLadder && UsingLadder && Input.GetKeyDown(KeyCode.Space))
        {
            UsingLadder = false;
        }
        else if(_canUseLadder && UsingLadder == false && Input.GetKey(KeyCode.S))
        {
            UsingLadder = true;
            _stopReloadingPlayer = false;
        }
        if(UsingLadder)
        {
            PlayerScript.IsUsingALadder = true;
            PlayerRB2D.gravityScale = 0f;
            HitBoxs.SetActive(false);
            PlayerRB2D.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        }
        else if(UsingLadder == false && _stopReloadingPlayer == false)
        {
            PlayerScript.IsUsingALadder = false;
            PlayerRB2D.gravityScale = 1f;
            HitBoxs.SetActive(true);
            PlayerRB2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            _stopReloadingPlayer = true;
        }
    }
    public void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Player")
        {
            _canUseLadder = true;
            Interaction.SetActive(true);
        }
    }
    public void OnTriggerExit2D(Collider2D other)
    {
        if (other.tag == "Player")
        {
            Interaction.SetActive(false);
            _canUseLadder = false;
            UsingLadder = false;
        }
    }
}
