/*
 * Start freezes every cube in the tower. When GimmickStart is called from elsewhere, it releases
 * all of them and aims the camera at the last cube in the array.
 */
using UnityEngine;

public class CubeTowerStart : MonoBehaviour
{

    public GameObject[] Cubes;
    bl_CameraOrbit1 cam;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
        for (int i = 0; i < Cubes.Length; i++)
        {
            Cubes[i].gameObject.GetComponent<Rigidbody>().isKinematic = true;
        }

    }

    public void GimmickStart()
    {
        for (int i = 0; i < Cubes.Length; i++)
        {
            Cubes[i].gameObject.GetComponent<Rigidbody>().isKinematic = false;
        }
        // Cubes must hold at least one element, because index Length - 1 on an empty array throws.
        cam.tellTarget(Cubes[Cubes.Length-1].gameObject);
    }
}
