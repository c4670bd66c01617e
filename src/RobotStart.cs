/*
 * GimmickStart plays se, walks Robot to local x = 4.3 over 5 s, and sets Robot2 rocking to y = 8
 * degrees with a ping-pong loop. It then tags Robot and points the camera at it. tweenStop, called
 * from RobotStartCube on contact, waits 0.1 s and then halts both tweens through WalkStop.
 */
using UnityEngine;

public class RobotStart : MonoBehaviour
{
    public GameObject Robot;
    public GameObject Robot2;
    public GameObject Cube;
    public AudioClip se;
    bl_CameraOrbit1 cam;
    
    void Start()
    {
        cam = GameObject.Find("Orbit Camera").GetComponent<bl_CameraOrbit1>();
    }

    public void GimmickStart()
    {
        GameObject.Find("mySound").GetComponent<MySound>().playSE(se);
        iTween.MoveTo(Robot, iTween.Hash(
                        "x", 4.3f,
                        "islocal", true,
                        "time", 5f,
                        "easetype", "linear"
                    ));

        // Because of the ping-pong loop, this tween never ends on its own. Only iTween.Stop in
        // WalkStop halts it.
        iTween.RotateTo(Robot2, iTween.Hash(
                    "y", 8f,
                    "islocal", true,
                    "time", 0.3f,
                    "easetype", "linear",
                    "LoopType", "pingPong"
                    ));
        Robot.gameObject.tag = "Gimmick";
        cam.tellTarget(Robot);
    }

    public void tweenStop() // ロボットが箱に衝突した時のTween
    {
        // The 0.1 s delay lets the Robot keep moving briefly after contact before both tweens
        // stop.
        Invoke("WalkStop", 0.1f);
    }

    void WalkStop()
    {
        iTween.Stop(Robot);
        iTween.Stop(Robot2);
    }
}
