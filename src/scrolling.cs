using UnityEngine;

public class scrolling : MonoBehaviour
{
    public float speed;

    // Update is called once per frame
    void Update()
    {
        // Time.time is scaled time, so the road scroll freezes when timeScale is 0.
        Vector2 offset = new Vector2 (0 , speed * Time.time);
        GetComponent<Renderer>().material.mainTextureOffset = offset;
    }
}
