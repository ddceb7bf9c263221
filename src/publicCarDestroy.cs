/*
 * Destroys whatever object collides with this object's 2D collider.
 */
using UnityEngine;

public class publicCarDestroy : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D col)
    {
        Destroy(col.gameObject);
    }
}
