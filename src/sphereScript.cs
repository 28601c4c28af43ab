using Mirror;
using UnityEngine;

/// <summary>
/// Local-player version of the keyboard steering, pushing with a force of 100.
/// </summary>
public class sphereScript : NetworkBehaviour
{// Start is called before the first frame update
    Rigidbody rb;
    float speed = 100f;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
    }

    // Update is called once per frame
    void Update()
    {
        // Checks isLocalPlayer, not authority, so only the player's own object answers the keys.
        if (!isLocalPlayer)
        {
            return;
        }
        float movHor = Input.GetAxis("Horizontal");
        float movVer = Input.GetAxis("Vertical");

        Vector3 movement = new Vector3(movHor, 0.0f, movVer) * speed
            * Time.deltaTime;
        rb.AddForce(movement);

    }
}
