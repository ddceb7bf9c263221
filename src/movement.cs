using UnityEngine;

public class movement : MonoBehaviour
{
    public uiManager ui;
    private Rigidbody2D rb;
    public float speed = 2.67f;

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
        rb.velocity = new Vector2(hor * speed, 0);
        if(hor == 0)
            rb.velocity = Vector2.zero;
    }
}
