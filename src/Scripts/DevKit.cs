/*
 * Debug helper that toggles noclip with Shift+N. While noclip is on, it puts PlayerControl into
 * its ladder movement, sets speed to 10, removes gravity and freezes the vertical position.
 * Turning it off restores the speed read at Start, gravity 1 and a rotation-only freeze.
 */
using UnityEngine;

public class DevKit : MonoBehaviour
{
    public bool Noclip;
    public PlayerControl PlayerScript;
    public Rigidbody2D PlayerRB2D;
    private float _defaultSpeed;
    private bool GoAccusation;
    /// <summary>
    /// Starts true so nothing is restored before noclip is first used. It is set true again after
    /// restoring, so the restore runs only once.
    /// </summary>
    private bool _alreadyStopped = true;
    // Start is called before the first frame update
    void Start()
    {
        // Replaces any Rigidbody2D assigned in the inspector with the one on this object.
        PlayerRB2D = GetComponent<Rigidbody2D>();
        _defaultSpeed = PlayerScript.Speed;
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log("test");
        if (Input.GetKeyDown(KeyCode.N) && Input.GetKey(KeyCode.LeftShift) && Noclip == false)
        {
            Debug.Log("fuck");
            Noclip = true;
            _alreadyStopped = false;
        }
        else if (Input.GetKeyDown(KeyCode.N) && Input.GetKey(KeyCode.LeftShift) && Noclip == true)
        {
            Noclip = false;
        }
        if (Noclip && !_alreadyStopped)
        {
            PlayerScript.IsUsingALadder = true;
            PlayerScript.Speed = 10f;
            PlayerRB2D.gravityScale = 0f;
            PlayerRB2D.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
        }
        else if(!Noclip && !_alreadyStopped)
        {
            PlayerScript.IsUsingALadder = false;
            PlayerScript.Speed = _defaultSpeed;
            PlayerRB2D.gravityScale = 1f;
            PlayerRB2D.constraints = RigidbodyConstraints2D.FreezeRotation;
            _alreadyStopped = true;
        }
    }
}
