using UnityEngine;

public class reducehealth : MonoBehaviour
{
	// Use this for initialization
	void Start () {
	
	}
	
	void OnTriggerEnter (Collider other){
		// Exact, case-sensitive tag match; any other tag logs nothing.
		if (other.gameObject.tag == "terrain"){
			print ("yeeeeeeeeeeeeee cheeeeeeeeeeeeeeeeez");
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	}
}
