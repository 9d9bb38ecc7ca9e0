/*
 * A grappling hook. Pressing the left mouse button casts a ray toward the cursor, up to
 * MaxDistance, on the Mask layers. If the ray hits a collider with a Rigidbody2D, it enables the
 * DistanceJoint2D, ties it to that body and sets the length to the current distance to the hit
 * point. Releasing the button disables the joint.
 */
using UnityEngine;

public class Grappin : MonoBehaviour
{
    private DistanceJoint2D _joint;
    private Vector3 _targetPosition;
    private RaycastHit2D Hit;
    public float MaxDistance = 10f;
    public LayerMask Mask;
    //Start is called before the first frame update
    void Start()
    {
        _joint = GetComponent<DistanceJoint2D>();
        _joint.enabled = false;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Mouse0))
        {
            _targetPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            // ScreenToWorldPoint keeps the camera's z, so zeroing it keeps the ray direction in
            // the 2D plane.
            _targetPosition.z = 0;

            Hit = Physics2D.Raycast(transform.position, _targetPosition - transform.position, MaxDistance, Mask);

            if(Hit.collider != null && Hit.collider.gameObject.GetComponent<Rigidbody2D>() != null)
            {
                _joint.enabled = true;
                _joint.connectedBody = Hit.collider.gameObject.GetComponent<Rigidbody2D>();
                _joint.distance = Vector2.Distance(transform.position, Hit.point);
            }

        }
        if(Input.GetKeyUp(KeyCode.Mouse0))
        {
            _joint.enabled = false;
        }
    }
}
