/*
 * Plays both gate animations once, in the first frame the object tagged "Player" comes within 50
 * units of gate1. After that, the once flag blocks any replay.
 */
using UnityEngine;

public class GateOpen : MonoBehaviour {
	public GameObject bus, gate1, gate2;
	public float distance;
	bool once;
	// Use this for initialization
	void Start () {
		bus =  GameObject.FindGameObjectWithTag("Player");
		once = true;
	}
	
	// Update is called once per frame
	void Update () {

		distance = Vector3.Distance(bus.transform.position, gate1.transform.position);
		if(distance <= 50 && once)
		{
			gate1.GetComponent<Animation>().Play("GateAnim1");
			gate2.GetComponent<Animation>().Play("GateAnim2");
			once = false;
		}

		
	}
}
