/*
 * Each frame, shows targets tagged with targetName that are within range of this object and hides
 * the rest.
 */
using UnityEngine;
using EasyRoads3D;

public class EnemyDetect : MonoBehaviour {
	public GameObject closest;
	public GameObject[] targets;
	private float distance;			//distance to detect
	public float damping = 6.0f;
	public bool smooth = true;
	public float detectDistance = 10000.0f;
	public string targetName = "Enemy";
	
	void  Start () {
		// Targets are gathered only once, so objects tagged later are never tracked.
		targets = GameObject.FindGameObjectsWithTag (targetName);
		distance = detectDistance;
	}

	void  LateUpdate (){
		Vector3 position = this.transform.position;
		foreach(GameObject go in targets) {
			Vector3 diff = (go.transform.position - position);
			// The squared distance is compared with detectDistance as given, so the default of
			// 10000 acts as a radius of 100 units.
			float curDistance = diff.sqrMagnitude;
			if(curDistance < distance) {
				go.SetActive(true);
			}
			else{
				go.SetActive(false);
			}
		}
	}	




}
