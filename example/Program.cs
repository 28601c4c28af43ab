// Does the Unity host's part for one scene: makes the objects, sends Start, then a frame for each
// line of standard input: the Horizontal and Vertical axes, and "space" while the bar is held.
using System;
using System.Collections.Generic;
using System.Globalization;
using Mirror;
using UnityEngine;

var scripts = new List<Component>();
T Add<T>() where T : MonoBehaviour, new()
{
    var gameObject = new GameObject();
    gameObject.AddComponent<Rigidbody>();
    T script = gameObject.AddComponent<T>();
    scripts.Add(script);
    return script;
}

Add<MoveShip>().hasAuthority = true;
Add<PlayerController>().hasAuthority = true;
Add<NetworkController>().hasAuthority = true;
Add<NetworkController>();
Add<sphereScript>().isLocalPlayer = true;
Transform drifter = Add<RamdomizePosition>().transform;
scripts.ForEach(script => script.gameObject.SendMessage("Start"));
Vector3 start = drifter.position;

for (string line; (line = Console.ReadLine()) != null;)
{
    string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
    Input.SetFrame(float.Parse(words[0], CultureInfo.InvariantCulture), float.Parse(words[1], CultureInfo.InvariantCulture),
        line.Contains("space") ? [KeyCode.Space] : []);
    Time.deltaTime = 0.02f;
    scripts.ForEach(script => script.gameObject.SendMessage("Update"));
    scripts.ForEach(script => script.gameObject.SendMessage("FixedUpdate"));
}

foreach (Component script in scripts)
{
    string copy = script is NetworkBehaviour { hasAuthority: false, isLocalPlayer: false } ? " without authority" : "";
    Console.WriteLine($"{script.GetType().Name}{copy}: force {script.GetComponent<Rigidbody>().GetAccumulatedForce()}");
}
Console.WriteLine($"RamdomizePosition: from {start} to {drifter.position}");
