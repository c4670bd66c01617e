/*
 * Activates only hitAreaGOs[idx] and stores it in currentGO; any other index hides all and keeps
 * currentGO.
 */
using UnityEngine;

public class dispHitArea : MonoBehaviour {

	public GameObject[] hitAreaGOs;
	public GameObject currentGO;

	public void  setHitAreaGO(int idx) {
		for (int i = 0; i < hitAreaGOs.Length; i++) {
			if (i == idx) {
				hitAreaGOs[i].SetActive (true);
				currentGO = hitAreaGOs[i];
			} else {
				hitAreaGOs[i].SetActive (false);
			}
		}
	}
}
