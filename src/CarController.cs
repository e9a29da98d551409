/*
 * Moves this object's 2D rigidbody sideways from raw horizontal input at a fixed speed per second.
 * When a trigger contact with a "rock"-tagged object happens, both that rock and this object are
 * destroyed.
 */
using UnityEngine;

public class CarController : MonoBehaviour {
    private float h;
    private Vector3 movement;
    private Rigidbody2D CarRigidBody;
    public float speed;
    private Quaternion rotation;
    // Use this for initialization
    void Start () {
        CarRigidBody = GetComponent<Rigidbody2D>();
 
    }
  
    // Update is called once per frame
    void Update () {
        h = Input.GetAxisRaw("Horizontal");
        if (h != 0)
        {
            Move(h, 0);
        }
    }
    void Move(float h, float v)
    {
        movement.Set(h, v, 0);
        // Normalizing keeps only the direction, so the step length depends on speed and frame time
        // alone; speed 5 at 60 fps moves about 0.083 units per frame.
        movement = movement.normalized * speed * Time.deltaTime;
        CarRigidBody.MovePosition(transform.position + movement);
    }
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "rock")
        {
            Destroy(other.gameObject);
            Destroy(gameObject);
        }
    }
}
