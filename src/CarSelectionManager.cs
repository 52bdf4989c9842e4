/*
 * Runs a car selection screen. Next and Previous move an index through the objects array, wrapping
 * at both ends. Each frame, Update eases the camera toward the chosen object and refreshes the
 * lock and price UI. Purchase spends cash to unlock a car. Ownership is stored in PlayerPrefs
 * under "Car" plus the index, where 1 means owned, and cash is stored under "Total". Select saves
 * the index as "SelectedCar" and loads the next scene in build order.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

   public class CarSelectionManager : MonoBehaviour {
      public Camera mainCamera;
      public GameObject[] objects;
      private GameObject activeObject;
      public int activeObjectIdx;
      public Vector3 cameraOffset = new Vector3(0, 1, 0);
      string car = "Car";
      string engine = "Engine";
      string speed = "Speed";
      string steer = "Steer";
      string brakes = "Brakes";
      public GameObject locked;

      public GameObject nextBtn;
      public GameObject purchaseBtn;
      public Text purchasePrice;
      public float totalMoney;
      public Text totalMoneyText;
      public GameObject cashError;
      void Awake () {
          mainCamera = Camera.main;
      }

     void Start(){
      
        // The call runs by method name 0.3 seconds after Start.
        Invoke("call_admob", 0.3f);
        // Marking Car0 as owned keeps the first car unlocked.
        PlayerPrefs.SetInt("Car0",1);
        // If no "Total" has been saved yet, the cash falls back to LevelComplete.cash.
        totalMoney = PlayerPrefs.GetFloat("Total", LevelComplete.cash);
        locked.SetActive(false);
         
        
     } 

      void Update(){

       // Holding R clears the saved ownership of cars 1 to 3, the "First" flag and the saved
       // total; totalMoney in memory is left unchanged.
       if(Input.GetKey(KeyCode.R))
            {
               PlayerPrefs.SetInt("Car1",0);
               PlayerPrefs.SetInt("Car2",0);
               PlayerPrefs.SetInt("Car3",0);
               PlayerPrefs.SetInt("First",0);
               PlayerPrefs.SetFloat("Total",0);
            }
          
         totalMoneyText.text = "CASH : " + totalMoney.ToString();
          // The target is 15 units behind the car along the camera's forward axis, plus
          // cameraOffset. At 60 fps the factor is about 0.167, so the camera closes roughly a
          // sixth of the remaining gap each frame.
          mainCamera.transform.position = Vector3.Lerp(mainCamera.transform.position, objects[activeObjectIdx].transform.position+(-mainCamera.transform.forward * 15) + cameraOffset, Time.deltaTime * 10);
          Debug.Log("ids : " + activeObjectIdx);
           CarLocks();
     }

     public void Next(){
         activeObjectIdx++;
          // With 4 objects, index 3 goes to 4 and then wraps to 0.
          if (activeObjectIdx >= objects.Length){
             activeObjectIdx = 0;
         }
     }

     public void Previous(){
          activeObjectIdx--;
          if (activeObjectIdx < 0 ){
             activeObjectIdx =objects.Length - 1;
          }
     }

     public void Select(){
         PlayerPrefs.SetInt("SelectedCar",activeObjectIdx);
        Application.LoadLevel(Application.loadedLevel+1);//index in the list, not id in editor

     }

     public void BackToMain(){
        Application.LoadLevel(Application.loadedLevel - 1);
     }


     void CarLocks()
     {
         // The key is built from the index, for example "Car2", and a missing key counts as
         // locked.
         if(PlayerPrefs.GetInt(car + activeObjectIdx,0) == 0)
         {
            nextBtn.SetActive(true);
            purchasePrice.text = "Price : $ "+ objects[activeObjectIdx].GetComponent<CarRotation>().carPrice.ToString();
            purchaseBtn.SetActive(true);
            locked.SetActive(true);
         }else
         {
             nextBtn.SetActive(true);
             purchasePrice.text = string.Empty;
            purchaseBtn.SetActive(false);
             locked.SetActive(false);
         }
     }

     public void Purchase()
     {
         // Each object must carry a CarRotation component, because the price is read from it.
         if (totalMoney >= objects[activeObjectIdx].GetComponent<CarRotation>().carPrice)
         {
             totalMoney = totalMoney - objects[activeObjectIdx].GetComponent<CarRotation>().carPrice;
             // Only the saved values change here; CarLocks on the next Update hides the purchase
             // button.
             PlayerPrefs.SetInt(car + activeObjectIdx, 1);
             PlayerPrefs.SetFloat("Total",  totalMoney);
         }else
         {
             cashError.SetActive(true);
             StartCoroutine(CashErrorDisabler());
         }
     }


     /// <summary>
     /// Hides the cash error again two seconds after Purchase shows it.
     /// </summary>
     IEnumerator CashErrorDisabler()
     {
         yield return new WaitForSeconds(2f);
         cashError.SetActive(false);
     }


     public void Backbtn(){
        Application.LoadLevel(2);
     }

     void call_admob(){
     ads_code.instance.AdMob_Unity();
    }

}
