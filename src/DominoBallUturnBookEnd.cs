/*
 * Any object tagged Gimmick that hits this gets its Rigidbody mass set to zero, so that object
 * must have a Rigidbody.
 */
using UnityEngine;

public class DominoBallUturnBookEnd : MonoBehaviour
{

    // 何かにぶつかった時の処理
    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true)
        {
            collision.gameObject.GetComponent<Rigidbody>().mass = 0;
        }
    }
}
