/*
 * When a collider tagged Box enters the trigger, moves the assigned Box object back to the Spawn
 * position.
 */
using UnityEngine;

public class KillBox : MonoBehaviour
{
    public GameObject Box;
    public GameObject Spawn;
    private void OnTriggerEnter2D(Collider2D other)
    {
        if(other.tag == "Box")
        {
            Box.transform.position = Spawn.transform.position;
        }
    }
}
