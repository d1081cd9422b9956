/*
 * Shoves any colliding object tagged Sheep that has a Rigidbody with a one-off impulse.
 */
using UnityEngine;

public class RobotSheepPusher : MonoBehaviour
{
    public float pushForce = 100f;

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Sheep"))
        {
            Rigidbody sheepRb = collision.gameObject.GetComponent<Rigidbody>();
            if (sheepRb != null)
            {
                ContactPoint contact = collision.contacts[0];
                // Points from this object's pivot to the first contact, pushing the sheep outward.
                Vector3 pushDirection = (contact.point - transform.position).normalized;
                sheepRb.AddForce(pushDirection * pushForce, ForceMode.Impulse);
            }
        }
    }
}
