/*
 * Each frame, the client with authority over this object pushes its Rigidbody from the input axes
 * at speed 60. Update also calls a method marked to run only on the server, which logs a warning.
 */
using Mirror;
using UnityEngine;

public class PlayerController : NetworkBehaviour
{
    private const float speed = 60f;
    private Rigidbody rb;

    private void Start()
    {
        InitPlayer();
    }

    private void Update()
    {
        MovePlayerAcrossNetwork();
        DoServerStuff();
    }

    private void OnStartClient()
    {

    }

    internal void MovePlayerAcrossNetwork()
    {
        if (!hasAuthority) { return; }
        float moveHorizontal = Input.GetAxis("Horizontal");
        float moveVertical = Input.GetAxis("Vertical");
        Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical) * speed * Time.deltaTime;
        rb.AddForce(movement);
    }

    internal void InitPlayer()
    {
        // Start runs before the first Update, so rb is set before MovePlayerAcrossNetwork adds
        // force to it.
        rb = GetComponent<Rigidbody>();
    }

    [Server]
    internal void DoServerStuff()
    {
        Debug.LogWarning("foobar");
    }

}
