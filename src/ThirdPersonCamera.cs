/*
 * Follows the target after each frame's movement, easing position and yaw toward it; plus and
 * minus keys move the camera along world Z within the distance limits.
 */
using UnityEngine;

public class ThirdPersonCamera : MonoBehaviour
{
    public Transform target;
    public Vector3 offset = new Vector3(0f, 5.2f, -9f);
    public float smoothSpeed = 0.125f;
    public float zoomSpeed = 5f;
    public float minDistance = 5f;
    public float maxDistance = 35f;
    private float currentZOffset;

    void Start()
    {
        transform.eulerAngles = new Vector3(0f, 90f, 0f);
        currentZOffset = offset.z;
    }

    void LateUpdate()
    {
        // Zoom controls
        if (Input.GetKey(KeyCode.KeypadPlus) || Input.GetKey(KeyCode.Plus))
        {
            // Subtracting makes the negative Z offset larger, placing the camera farther behind
            // the target.
            currentZOffset -= zoomSpeed * Time.deltaTime;
        }
        if (Input.GetKey(KeyCode.KeypadMinus) || Input.GetKey(KeyCode.Minus))
        {
            currentZOffset += zoomSpeed * Time.deltaTime;
        }

        // Clamp zoom values
        currentZOffset = Mathf.Clamp(currentZOffset, -maxDistance, -minDistance);

        // Apply position
        Vector3 desiredPosition = target.position + new Vector3(offset.x, offset.y, currentZOffset);
        // Moves 12.5 percent of the remaining gap each frame with the default smoothSpeed.
        Vector3 smoothedPosition = Vector3.Lerp(transform.position, desiredPosition, smoothSpeed);
        transform.position = smoothedPosition;

        // Lock X and Z rotations, allow Y to follow the target
        Quaternion lookRotation = Quaternion.LookRotation(target.position - transform.position);
        // Zeroing x and z keeps only the look rotation's yaw, so the camera never pitches toward
        // the target.
        transform.rotation = Quaternion.Slerp(transform.rotation, new Quaternion(0, lookRotation.y, 0, lookRotation.w), smoothSpeed);
    }
}
