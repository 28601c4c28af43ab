/*
 * Each frame, the client with authority over this object turns the horizontal and vertical input
 * axes into force on its Rigidbody. Pressing Space asks the server to fire, and the server passes
 * that on to the clients through an RPC.
 */
using Mirror;
using UnityEngine;

public class MoveShip : NetworkBehaviour
{
    private const float speed = 40f;
    Rigidbody rb;

    void Start()
    {
        InitPlayer();
    }

    void Update()
    {
        PlayerInputActionResult();
    }




    internal void PlayerInputActionResult()
    {
        if (!hasAuthority)
        {
            return;
        }
        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");
        // Input is scaled by the frame time, so full right input over a 0.02 s frame gives (0.8,
        // 0, 0).
        Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical) * speed * Time.deltaTime;
        rb.AddForce(movement);
        if (Input.GetKeyDown(KeyCode.Space))
        {
            CmdFire();

        }
    }

    internal void InitPlayer()
    {
        rb = GetComponent<Rigidbody>();
    }

    [Command]
    void CmdFire()
    {
        RpcOnFire();
    }

    [ClientRpc]
    void RpcOnFire()
    {

    }
}
