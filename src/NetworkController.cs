/*
 * Each frame, the client with authority over this object pushes its Rigidbody from the horizontal
 * and vertical input axes. A separate logging method is marked to run only on the server.
 */
using Mirror;
using UnityEngine;

public class NetworkController : NetworkBehaviour
{
    private const float speed = 40f;
    private Rigidbody rb;

    private void Start()
    {
        InitPlayer();
    }

    private void Update()
    {
        MovePlayerAcrossNetwork();
    }




    internal void MovePlayerAcrossNetwork()
    {
        // Clients without authority stop here, so their input does not move this object.
        if (!hasAuthority) { return; }
        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");
        Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical) * speed * Time.deltaTime;
        rb.AddForce(movement);
    }

    internal void InitPlayer()
    {
        rb = GetComponent<Rigidbody>();
    }

    [Server]
    internal void DoServerStuff()
    {
        Debug.Log("foobar");
    }
}
