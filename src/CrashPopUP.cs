/*
 * Crash message popup. It finds UIManager and VehicleCamera at start and lets callers replace its
 * message text. Its back button hands over to UIManager's game-over flow and hides the popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class CrashPopUP : MonoBehaviour {
	
	UIManager 	uiManager				;
	public	Text msg						;
	
	private VehicleCamera vehicleCamera		;
	private enum AdsType
	{
		heyzap		  ,
		unityAds	  ,
		nul			  ,
	};
	private AdsType video_Via				;
	
	// Use this for initialization
	void Start () {
		
		uiManager= FindObjectOfType<UIManager>();
		vehicleCamera= FindObjectOfType(typeof(VehicleCamera))as VehicleCamera;
	}
	
	
	public void MsgChange(string val){
		msg.text = val;
		print ("Msg Change");
	}
	
	public void BackBtn(){

            // Looked up again here, so this call does not depend on the reference cached in Start.
            uiManager=FindObjectOfType<UIManager>();
            uiManager.GameOver ();
            gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Undoes the crash state: shows the vehicle buttons, hides this popup and the crash image,
	/// releases the camera, and makes both the heli and the car physics-driven again.
	/// </summary>
	private void RestartGame(){
		uiManager.vehiclesBtn.SetActive(true);
		gameObject.SetActive(false);
		uiManager.crashedImg.SetActive(false);
		vehicleCamera.isEndingPoint = false;
		vehicleCamera.Heli.GetComponent<Rigidbody>().isKinematic = false;
		vehicleCamera.Car.GetComponent<Rigidbody>().isKinematic = false;
	}
}
