/*
 * Repeatedly spawns a random car prefab at a random x within ±maxPos on the spawner's row.
 */
using UnityEngine;

public class carSpawn : MonoBehaviour
{
    public GameObject[] car;
    private int carno;
    public float maxPos;
    public float instanRate = 1f;

    // Start is called before the first frame update
    void Start()
    {
        InvokeRepeating("instan", 1f, instanRate);
    }

    void instan(){
        Vector3 tempPos = new Vector3(Random.Range(maxPos,-maxPos), transform.position.y, transform.position.z);
        // Integer Random.Range excludes 4, so indices 0–3 are drawn; car needs four entries.
        carno = Random.Range(0,4);
        Instantiate(car[carno], tempPos, transform.rotation);
    }
}
