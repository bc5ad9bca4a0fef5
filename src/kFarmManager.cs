/*
 * MonoBehaviour whose Start and Update methods are both empty.
 */
using UnityEngine;

public class kFarmManager : MonoBehaviour {


	void Start () {
	
	}
	

	void Update () {
	
	}
}
