using UnityEngine;


/// <summary>
/// Kept across scenes; ad setup runs once from Start of the first instance.
/// </summary>
public class SetupAds : MonoBehaviour
{

    // Use this for initialization
    void Awake()
    {
        MonoBehaviour.DontDestroyOnLoad(this);
    }

    // Use this for initialization
    void Start()
    {
        MyDebug.Log("SetupAds");
        MyUtility.SetupAds();
    }

    // Update is called once per frame
    void Update()
    {

    }
}
