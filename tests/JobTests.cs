/*
 * Drives three scripts through the stub engine: each test builds bare GameObjects, calls their
 * methods by name with SendMessage and compares formatted vectors. Input.keysHeld is static, so
 * each test that reads keys sets it first.
 */
using UnityEngine;
using Xunit;

public class JobTests
{
    [Fact]
    public void DriveMovesAlongXAndTurnsAboutUp()
    {
        GameObject robot = new GameObject();
        Rigidbody rb = robot.AddComponent<Rigidbody>();
        robot.AddComponent<RobotController>();
        robot.SendMessage("Start");
        // The stub's GetAxis gives vertical 1 and horizontal -1 for these keys.
        Input.keysHeld = "wa";
        robot.SendMessage("FixedUpdate");
        Assert.Equal("<0.10, 0.00, 0.00> <0.00, -2.00, 0.00>", $"{rb.velocity:F2} {rb.angularVelocity:F2}");
    }

    [Theory]
    [InlineData("Sheep", "<60.00, 0.00, 80.00>")]
    [InlineData("Fence", "<0.00, 0.00, 0.00>")]
    public void PushKnocksOnlySheepAway(string tag, string velocity)
    {
        GameObject robot = new GameObject();
        robot.AddComponent<RobotSheepPusher>();
        GameObject other = new GameObject { tag = tag };
        Rigidbody rb = other.AddComponent<Rigidbody>();
        // The point lies 5 from the origin, so the expected 60, 0, 80 is 100 times the unit
        // direction 0.6, 0, 0.8.
        ContactPoint[] contacts = { new ContactPoint { point = new Vector3(3f, 0f, 4f) } };
        robot.SendMessage("OnCollisionEnter", new Collision { gameObject = other, contacts = contacts });
        Assert.Equal(velocity, $"{rb.velocity:F2}");
    }

    [Theory]
    [InlineData("+", "<0.00, 5.20, -35.00>")]
    [InlineData("-", "<0.00, 5.20, -5.00>")]
    public void FollowZoomsBetweenLimitsFacingTarget(string keys, string position)
    {
        GameObject cam = new GameObject();
        cam.AddComponent<ThirdPersonCamera>().target = new GameObject().transform;
        cam.SendMessage("Start");
        Input.keysHeld = keys;
        // The test relies on 500 frames being enough for the held key to carry the zoom to its
        // limit, ending 5.2 above a target at the origin, at z -35 or -5.
        for (int i = 0; i < 500; i++) cam.SendMessage("LateUpdate");
        Assert.Equal(position, $"{cam.transform.position:F2}");
        // A yaw of 0 means the camera faces along +Z, toward the target.
        Assert.Equal(0f, cam.transform.eulerAngles.y, 2);
    }
}
