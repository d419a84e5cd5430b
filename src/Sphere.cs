using UnityEngine;

/// <summary>
/// Drag-and-release control using only the first touch. While held, the ball follows the finger
/// with no gravity or bounce; on release, gravity and the bouncy material come back.
/// </summary>
public class Sphere : MonoBehaviour
{

    private Vector3 checkpoint;
    private Rigidbody2D m_Rigidbody;

    float deltaX, deltaY;
    Rigidbody2D rb;
    bool moveAllowed;

    // Use this for initialization
    void Start()
    {
        checkpoint = new Vector3(-11.0f,1.0f,-2.0f);
        rb = GetComponent<Rigidbody2D>();
        GetComponent<CircleCollider2D>().sharedMaterial = new PhysicsMaterial2D { friction = 0.4f, bounciness = 0.75f };
    }

    // Update is called once per frame
    void Update()
    {
        // Below y -7 the ball is put back at the checkpoint with its Y position and rotation
        // frozen.
        if(transform.position.y < -7.0f)
        {
            m_Rigidbody = GetComponent<Rigidbody2D>();
            m_Rigidbody.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
            transform.position = checkpoint;
        }

        //Check if the user is pressing the screen with some touch devices
        if (Input.touchCount > 0)
        {
            //get info on the touch event
            Touch theTouch = Input.GetTouch(0);

            //Put the position where the touch was into a variable
            //Make sure you do this only once at the beginning
            Vector2 touchPos = Camera.main.ScreenToWorldPoint(theTouch.position);

            switch (theTouch.phase)
            {
                case TouchPhase.Began:
                    //Check if the Collider of this gameObject overlaps where the user is clicking/touching
                    if (GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos))
                    {
                        // Keeping the grab offset stops the ball's centre from jumping under the
                        // finger.
                        deltaX = touchPos.x - transform.position.x;
                        deltaY = touchPos.y - transform.position.y;
                        moveAllowed = true;
                        // A grab frees the ball held at the checkpoint, so it can be thrown and fall.
                        rb.constraints = RigidbodyConstraints2D.None;
                        rb.freezeRotation = true;
                        rb.velocity = new Vector2(0.0f, 0.0f);
                        rb.gravityScale = 0;
                        // With no material while held, the 0.75 bounciness does not apply during
                        // the drag.
                        GetComponent<CircleCollider2D>().sharedMaterial = null;
                    }
                    break;
                case TouchPhase.Moved:
                    //The finger is dragged.
                    if ((GetComponent<Collider2D>() == Physics2D.OverlapPoint(touchPos)) && moveAllowed)
                    {
                        rb.MovePosition(new Vector2(touchPos.x - deltaX, touchPos.y - deltaY));
                    }
                    break;
                case TouchPhase.Ended:
                case TouchPhase.Canceled:
                    //Finger is lifted, or the system cancels the touch
                    moveAllowed = false;
                    rb.freezeRotation = false;
                    rb.gravityScale = 2;
                    GetComponent<CircleCollider2D>().sharedMaterial = new PhysicsMaterial2D { friction = 0.4f, bounciness = 0.75f };
                    break;
            }
        }
    }
}
