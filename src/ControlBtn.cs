/*
 * Saves the chosen control scheme in PlayerPrefs as "ControllerType", 2 for steering and 0 for
 * buttons, then loads "MoodSelection". Backbtn returns to scene 0.
 */
using UnityEngine;

public class ControlBtn : MonoBehaviour {

    public GameObject steeringControlBtn;
    public GameObject buttonsControlBtn;

	void Start () {
        
        Invoke("call_admob", 0.3f);
    }
	
	void Update () {
		
	}

    public void SteerringControl()
    {
        PlayerPrefs.SetInt("ControllerType", 2);
       Application.LoadLevel("MoodSelection");
    }

    public void ButtonControl()
    {
        PlayerPrefs.SetInt("ControllerType", 0);
       Application.LoadLevel("MoodSelection");
    }

    public void Backbtn(){
        Application.LoadLevel(0);
    }
       void call_admob(){
     ads_code.instance.AdMob_Unity();
    
    }
}
