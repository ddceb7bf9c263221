using UnityEngine;

public class movement : MonoBehaviour
{
    public uiManager ui;
    private Rigidbody2D rb;
    public float speed = 160;

    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D>();
    }

    // Update is called once per frame
    void Update()
    {
        mov();    
    }

    void OnCollisionEnter2D(Collision2D col){
        // The player object is destroyed before game_over runs, so ui must live on another object.
        if(col.gameObject.tag == "enemy"){
            Destroy(gameObject);
            ui.game_over();
        }
    }

    void mov(){
        float hor = Input.GetAxis("Horizontal");
        // Velocity is scaled by deltaTime, so the same input gives lower speed at higher frame
        // rates.
        rb.velocity = new Vector2(hor * speed * Time.deltaTime, 0);
        if(hor == 0)
            rb.velocity = Vector2.zero;
    }
}
