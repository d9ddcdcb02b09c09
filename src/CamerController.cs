/*
 * Pans this object sideways with the arrow keys at speed units per second, within clampLeft and
 * clampRight, and logs its starting x while Space is held.
 */
using UnityEngine;

public class CamerController : MonoBehaviour
{
    private float cameraX;
    public float speed;

    public float clampLeft;
    public float clampRight;


    // Start is called before the first frame update
    void Start()
    {
        // Set once at start and never updated, so Space always logs the starting x, not the
        // current one.
        cameraX = transform.position.x;

    }

    // Update is called once per frame
    void Update()
    {

            // The bound is checked before moving, so the last step can pass clampRight by up to
            // one frame's move, e.g. 10 × 0.02 s = 0.2 units.
            if (Input.GetKey(KeyCode.RightArrow) && transform.position.x < clampRight)
            {
                transform.Translate(new Vector3(speed * Time.deltaTime, 0, 0));
            }
            if (Input.GetKey(KeyCode.LeftArrow) && transform.position.x > clampLeft)
            {
                transform.Translate(new Vector3(-speed * Time.deltaTime, 0, 0));
            }

        if (Input.GetKey(KeyCode.Space))
        {
            Debug.Log(cameraX);
        }
    }
}
