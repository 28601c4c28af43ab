using UnityEngine;

public class RamdomizePosition : MonoBehaviour
{ // Start is called before the first frame update
    void Start()
    {
        // Starts at a random spot with x and y each from -4 to 4, and z 0.
        this.transform.position = new Vector3(Random.Range(-4.0f, 4.0f), Random.Range(-4.0f, 4.0f), 0f);
    }

    void FixedUpdate()
    {
        // Adds 0.01 on every axis each physics step, about 0.5 per second at the default 50 Hz.
        this.transform.position = new Vector3(this.transform.position.x + 0.01f, this.transform.position.y + 0.01f, this.transform.position.z + 0.01f);
    }
}
