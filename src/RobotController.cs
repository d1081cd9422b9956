using UnityEngine;

public class RobotController : MonoBehaviour
{
    public float moveSpeed = 5f;
    public float turnSpeed = 100f;
    private Rigidbody rb;
    private Vector3 originalRotation;

    void Start()
    {
        rb = GetComponent<Rigidbody>();
        // This is overridden by the constraints set below, which leave yaw free so the torque can
        // turn the robot.
        rb.freezeRotation = true; // Prevent rotation from physics
        // Stored but never read after this.
        originalRotation = transform.eulerAngles;
        rb.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ; // Only allow Y-axis rotation
    }

    void FixedUpdate()
    {
        float moveInput = Input.GetAxis("Vertical"); // W/S or Up/Down arrows
        float turnInput = Input.GetAxis("Horizontal"); // A/D or Left/Right arrows

        // The force is along local X, so the robot model's forward is its X axis; Vertical input
        // is smoothed, so speed ramps in.
        rb.AddRelativeForce(Vector3.right * moveInput * moveSpeed); // Move forward/backward relative to rotation

        // Apply torque for car-like turning (yaw around the up axis)
        if (turnInput != 0)
        {
            rb.AddTorque(transform.up * turnInput * turnSpeed);
        }
    }
}
