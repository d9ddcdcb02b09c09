using UnityEngine;

/// <summary>
/// Moves the object directly by its transform each frame, so the movement itself ignores physics
/// forces.
/// </summary>
public class CharacterController : MonoBehaviour
{
    public float moveSpeed = 5f;
	
    // Use this for initialization
    void Start () {
    }
	
    // Update is called once per frame
    void Update () {
		Vector3 movement = new Vector3(Input.GetAxis("Horizontal"), Input.GetAxis("Vertical"), 0.0f);
        transform.position += movement * Time.deltaTime * moveSpeed;
    }
}
