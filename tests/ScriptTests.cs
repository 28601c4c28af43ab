/*
 * Checks each script by building one object as the host does, sending Start, then running one
 * Update frame with Horizontal 1, Vertical -0.5 and space held, and reading back the force summed
 * on its Rigidbody. A push should happen only with authority, or for sphereScript only as local
 * player. RamdomizePosition is checked for a spread-out start and a fixed drift.
 */
using System;
using System.IO;
using System.Linq;
using Mirror;
using UnityEngine;
using Xunit;

// Drives the scripts as the host does; one class, since Input and the console are shared.
public class ScriptTests
{
    static Vector3 Push<T>(bool hasAuthority, bool isLocalPlayer = false) where T : NetworkBehaviour, new()
    {
        var gameObject = new GameObject();
        gameObject.AddComponent<Rigidbody>();
        T script = gameObject.AddComponent<T>();
        script.hasAuthority = hasAuthority;
        script.isLocalPlayer = isLocalPlayer;
        gameObject.SendMessage("Start");
        // Held keys are static, so space is newly down only when the frame before did not hold it;
        // a second Push call in a run sees it as held, not newly pressed.
        Input.SetFrame(1f, -0.5f, KeyCode.Space);
        Time.deltaTime = 0.02f;
        gameObject.SendMessage("Update");
        return gameObject.GetComponent<Rigidbody>().GetAccumulatedForce();
    }

    /// <summary>
    /// Horizontal maps to x and Vertical to z; at speed 40 this gives (1, 0, -0.5) * 40 * 0.02 =
    /// (0.80, 0.00, -0.40).
    /// </summary>
    static Vector3 Expected(float speed) => new Vector3(1f, 0f, -0.5f) * speed * 0.02f;

    [Fact]
    public void MoveShipPushesOnlyWithAuthority()
    {
        Assert.Equal(Expected(40f), Push<MoveShip>(true));
        Assert.Equal(new Vector3(), Push<MoveShip>(false));
    }

    [Fact]
    public void NetworkControllerPushesOnlyWithAuthority()
    {
        Assert.Equal(Expected(40f), Push<NetworkController>(true));
        Assert.Equal(new Vector3(), Push<NetworkController>(false));
    }

    [Fact]
    public void PlayerControllerPushesOnlyWithAuthorityAndWarns()
    {
        var log = new StringWriter();
        // Debug.LogWarning writes to the console with a "Warning: " prefix, so redirecting Console
        // captures it.
        Console.SetOut(log);
        Assert.Equal(Expected(60f), Push<PlayerController>(true));
        Assert.Equal(new Vector3(), Push<PlayerController>(false));
        Assert.Contains("Warning: foobar", log.ToString());
    }

    [Fact]
    public void SphereScriptPushesOnlyForLocalPlayer()
    {
        Assert.Equal(Expected(100f), Push<sphereScript>(false, true));
        Assert.Equal(new Vector3(), Push<sphereScript>(true, false));
    }

    [Fact]
    public void RamdomizePositionStartsWithinRangeAndDrifts()
    {
        GameObject[] drifters = Enumerable.Range(0, 10).Select(_ => new GameObject()).ToArray();
        foreach (GameObject drifter in drifters)
        {
            drifter.AddComponent<RamdomizePosition>();
            drifter.SendMessage("Start");
        }
        Vector3[] starts = drifters.Select(d => d.transform.position).ToArray();
        Assert.All(starts, p => Assert.True(Math.Abs(p.x) <= 4f && Math.Abs(p.y) <= 4f && p.z == 0f));
        // Across ten draws, more than one distinct x and more than one distinct y show that the
        // start is random, not fixed.
        Assert.True(starts.Select(p => p.x).Distinct().Count() > 1 && starts.Select(p => p.y).Distinct().Count() > 1);

        drifters[0].SendMessage("FixedUpdate");
        Assert.Equal(starts[0] + new Vector3(0.01f, 0.01f, 0.01f), drifters[0].transform.position);
    }
}
