using UnityEngine;

/// <summary>
/// Holds no state; attaching it changes nothing on the object.
/// </summary>
public class myTestScript : MonoBehaviour
{
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
