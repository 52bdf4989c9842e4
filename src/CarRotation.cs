using UnityEngine;

public class CarRotation : MonoBehaviour {


    public float carPrice;
    // Use this for initialization
    void Start(){

    }

    // Update is called once per frame
    void Update () {
        // Turns about its local up axis at 10 degrees per second, whatever the frame rate.
        this.transform.Rotate(Vector3.up, Time.deltaTime * 10);
	}
}
