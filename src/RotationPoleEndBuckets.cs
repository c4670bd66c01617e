/*
 * Each time a "Gimmick"-tagged collider enters this trigger, the Buckets rigidbody is made
 * non-kinematic so gravity takes over.
 */
using UnityEngine;

public class RotationPoleEndBuckets : MonoBehaviour
{
    public GameObject Buckets;
    bool isStart = false;
    void OnTriggerEnter(Collider collider)
    {
        if (collider.gameObject.CompareTag("Gimmick"))
        {
            Buckets.GetComponent<Rigidbody>().isKinematic = false;
        }
    }
}
