/*
 * Keeps prefabs for every gimmick path alive across scene loads. Awake collects the paths once,
 * and loadGimmickPrefabsAsync, run as a coroutine, loads each missing one in turn into
 * gimmickPrefabs.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class PreloadGimmick : MonoBehaviour {

    private string[] resourceNames;
    public Dictionary<string, GameObject> gimmickPrefabs;

    // シーン移行をまたいでオブジェクトが持続する
    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
        resourceNames = GimmickSetUtility.Instance.getAllGimmickPrefabPaths().ToArray();
    }
    
    // Use this for initialization
    void Start () {
    }

    public IEnumerator loadGimmickPrefabsAsync()
    {
        if( gimmickPrefabs == null ) {
            gimmickPrefabs = new Dictionary<string, GameObject>();
        }
        
        for( int i = 0; i < resourceNames.Length; i++ ) {
            bool isAlreadyLoaded = gimmickPrefabs.ContainsKey(resourceNames[i]);
            if( isAlreadyLoaded == false ) {
                // Loads one asset at a time, yielding a frame until it finishes. A missing or
                // non-GameObject asset is stored as null and, since its key now exists, is not
                // retried.
                ResourceRequest req = Resources.LoadAsync(resourceNames[i]);
                while( !req.isDone ) {
                    yield return null;
                }
                gimmickPrefabs[resourceNames[i]] = req.asset as GameObject;
            }
        }
    }   
}
