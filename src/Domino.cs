using UnityEngine;

public class Domino : MonoBehaviour
{
    bool isCollided;
    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    private void attack()
    {
        // Pitch falls as the domino gets taller. For example, localScale.y 1 gives 1.8125 and y 2
        // gives 1.
        GameObject.Find("mySound").GetComponent<MySound>().playSEDomino(1.625f / this.transform.localScale.y + 0.1875f);
        isCollided = true;
        // Three seconds after the hit, the domino is frozen so fallen pieces stop jittering.
        Invoke("kill", 3f);
    }
    private void kill()
    {
        GetComponent<Rigidbody>().isKinematic = true;
    }
}
