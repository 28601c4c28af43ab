// Stand-in for the Mirror networking library. Its weaver, which sends [Command] and [ClientRpc]
// calls over the network and skips a [Server] body off the server, is not rebuilt: such a method
// runs in place, as under Mirror in host mode (server and owning client in one process).
using System;
using UnityEngine;

namespace Mirror
{
    public class NetworkBehaviour : MonoBehaviour
    {
        // Set by the host.
        public bool hasAuthority, isLocalPlayer;
    }

    public class CommandAttribute : Attribute { }

    public class ClientRpcAttribute : Attribute { }

    public class ServerAttribute : Attribute { }
}
