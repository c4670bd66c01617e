/*
 * The first contact from an object tagged Gimmick retargets the camera and sound to the signpole.
 * After 0.3 seconds, GoalStart stops the music, shows the logo and drops in the flag. When the
 * flag lands, RotateStart lets Update spin the signpole, and snow starts 2.5 seconds into the goal
 * if the saved preference allows.
 */
using UnityEngine;

public class Goal10 : MonoBehaviour
{

    bl_CameraOrbit1 cam;
    public GameObject Particles_Snow;
    public AudioClip se;
    bool isCollision = false;
    bool isRotation = false;
    int speed = 0;
    public GameObject Flag;
    public GameObject Signpole;
    // Use this for initialization
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    void OnCollisionEnter(Collision collision)
    {
        if (collision.gameObject.CompareTag("Gimmick") == true && isCollision == false)
        {
            isCollision = true;
            GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
            Signpole.gameObject.tag = "Gimmick";
            collision.gameObject.tag = "Untagged";
            cam.tellTarget(Signpole);
            Invoke("GoalStart", 0.3f);
        }
    }

    private void GoalStart()
    {
        GameObject.Find("mySound").GetComponent<MySound>().stopBGM();
        Invoke("playGoalLogo", 0f);
        Invoke("ParticlesStart", 2.5f);
    }

    private void playGoalLogo()
    {
        GameObject.Find("mySound").GetComponent<MySound>().playGoalLogo();
        Flag.SetActive(true);
        // MoveFrom places the flag at local y = 50 and tweens it back to its placed position.
        // oncompletetarget sends the RotateStart callback to this object.
        iTween.MoveFrom(Flag, iTween.Hash("y", 50.0f,
            "time", 0.75f,
            "islocal", true,
            "easetype", "easeInExpo",
            "oncomplete", "RotateStart",
            "oncompletetarget", gameObject
            ));
    }

    private void ParticlesStart()
    {
        // The preference defaults to 1, so snow plays unless a different value was saved.
        if (PlayerPrefs.GetInt(Define.prefKeyShadow, 1) == 1)
        {
            Particles_Snow.GetComponent<ParticleSystem>().Play();
        }
    }

    private void RotateStart()
    {
        isRotation = true;
    }

    void Update()
    {
        if (isRotation == true)
        {
            // speed is clamped before the rotation and raised after it. So the rotation rate
            // climbs 0, 30, 60 and so on, and holds at 360 degrees per second from the 13th frame.
            if (speed > 360)
            {
                speed = 360;
            }
            Signpole.transform.Rotate(Vector3.up * Time.deltaTime * speed, Space.World);
            speed += 30;
        }
    }
}
