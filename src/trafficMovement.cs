using UnityEngine;

public class trafficMovement : MonoBehaviour
{
    private Rigidbody2D rb;
    public float speed;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
        // Velocity is set once from the first frame's deltaTime, so drive speed depends on startup
        // frame time.
        rb.velocity = new Vector3 (0, speed * Time.deltaTime, 0);
    }
}
