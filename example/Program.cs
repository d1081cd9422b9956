// Plays the engine: builds the scene, then runs a frame per line of held keys.
using System;
using UnityEngine;

GameObject robot = new GameObject(), sheep = new GameObject { tag = "Sheep" }, cam = new GameObject();
// The loop below moves only these two bodies, because the stub Rigidbody never moves itself.
Rigidbody[] bodies = { robot.AddComponent<Rigidbody>(), sheep.AddComponent<Rigidbody>() };
robot.AddComponent<RobotController>();
robot.AddComponent<RobotSheepPusher>();
sheep.transform.position = new Vector3(1.5f, 0f, 0f);
cam.AddComponent<ThirdPersonCamera>().target = robot.transform;
foreach (GameObject o in new[] { robot, sheep, cam }) o.SendMessage("Start");

// Input ends when ReadLine gives null, and every line, even an empty one, is one frame.
while (Console.ReadLine() is string line)
{
    Input.keysHeld = line;
    // Forces come before the move, so the keys on a line act in that same frame.
    robot.SendMessage("FixedUpdate");
    foreach (Rigidbody b in bodies)
    {
        b.transform.position += b.velocity * Time.deltaTime;
        b.transform.rotation *= Quaternion.CreateFromAxisAngle(Vector3.UnitY, b.angularVelocity.Y * Time.deltaTime);
    }
    Vector3 at = sheep.transform.position;
    // The push repeats on every frame the robot stays within one unit, not only on the first.
    if (Vector3.Distance(robot.transform.position, at) <= 1f)
        robot.SendMessage("OnCollisionEnter", new Collision { gameObject = sheep, contacts = new[] { new ContactPoint { point = at } } });
    // The camera runs last, so it follows where the robot has just moved.
    cam.SendMessage("LateUpdate");
    Console.WriteLine($"robot {robot.transform.position:F2} sheep {at:F2} camera {cam.transform.position:F2}");
}
