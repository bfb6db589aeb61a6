/*
 * Player vehicle logic. Each frame it points arrowPointer at the current TargetTask object, or at
 * the FinalDestination object when no task is found. Hitting a Hurdles object starts a crash
 * sequence that ends in game over. YellowRing triggers start task timers and stop the vehicle, and
 * gates toggle the camera animation depending on progress. Green rings and stars raise static
 * counters on UIManager and UIController, and leaving some rings stops the task timer.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour {


	UIManager ui_manager		;

	LevelManager levelManager	;

	public GameObject starParticlesEffect;
	private VehicleCamera vehicleCamera ;
	private SoundController soundController;
	private int followCounter			;
	private bool isParkingStart=false	;
	
	public GameObject Blast				;
	private GameObject target			;
	public GameObject arrowPointer		;
	// Use this for initialization
	void Start () {

		followCounter = 0;
		ui_manager = FindObjectOfType( typeof( UIManager) )as UIManager;
		levelManager  =  FindObjectOfType( typeof( LevelManager) )as LevelManager;
		vehicleCamera = FindObjectOfType(typeof(VehicleCamera))as VehicleCamera;
		  soundController = FindObjectOfType (typeof(SoundController)) as SoundController;

		// May be null if nothing is tagged TargetTask yet; Update keeps searching.
		target = GameObject.FindGameObjectWithTag("TargetTask");
		
	}
	
	// Update is called once per frame
	void Update () {
		if(target!= null)
		{
			arrowPointer.transform.LookAt(target.transform);
		}
		else{
			
			// Once the target is destroyed or cleared by a ring, it is searched for each frame:
			// tasks first, then the final destination.
			target = GameObject.FindGameObjectWithTag("TargetTask");
			if(target == null)
				target = GameObject.FindGameObjectWithTag("FinalDestination") ;
		}
	}
	void OnCollisionEnter(Collision coll){
		
		if(coll.gameObject.tag.Equals("Hurdles")){
			Invoke ("GameOverDelay", 2.0f);
			// Making the body kinematic takes it out of physics, so the car stops reacting where
			// it crashed.
			gameObject.GetComponent<Rigidbody> ().isKinematic = true;
			vehicleCamera.isEndingPoint = true;
			ui_manager.crashedImg.SetActive(true);
			ui_manager.vehiclesBtn.SetActive(false);
			Blast.SetActive(true);
            if (soundController != null)
            {
                soundController.CarCrashSoundPlay();
                soundController.CrashSound();
                // Switches off the SoundController found at Start, which a second crash still holds.
                soundController.gameObject.SetActive(false);
            }
        }
	}
	
	void GameOverDelay(){
        ui_manager.GameOver ();
   	}
	void DelayResetCam(){
		vehicleCamera.isEndingPoint = false;
	}
	void OnTriggerEnter(Collider coll){
		// Parking rings conditions
		if(coll.gameObject.name.Equals("YellowRing_Paint")){
		

	   // The paint ring zeroes the drive and steer inputs through VehicleCamera and sets
	   // followCounter to 1, which the WashGate check below reads.
	   isParkingStart = true;
	   ui_manager.TaskTimerShow();
	   vehicleCamera.CarAccelForward(0);
	   vehicleCamera.CarAccelBack(0);
	   vehicleCamera.CarSteer(0);
					followCounter = 1;
        // Clearing target makes Update look up the next TargetTask object.
        target = null;
	   Destroy(coll.gameObject, 0.2f);
		}

		else if(coll.gameObject.name.Equals("YellowRing_Washing")){
			
			ui_manager.TaskTimerShow();
			
			// The washing, oil and engine rings stop the car by zeroing VehicleControl speed and
			// making the body kinematic.
			gameObject.GetComponent<VehicleControl>().speed=0f;
			gameObject.GetComponent<Rigidbody>().isKinematic = true;
			target = null;
			
			Destroy (coll.gameObject, 0.2f);
		}
		
		else if(coll.gameObject.name.Equals("YellowRing_Lifter")){
			
			ui_manager.TaskTimerShow();

			gameObject.GetComponent<Rigidbody> ().isKinematic = true;
			vehicleCamera.isEndingPoint = true;
			// The lifter ring locks the camera and unlocks it after 3 seconds through
			// DelayResetCam; the body stays kinematic.
			Invoke("DelayResetCam", 3.0f);

			target = null;
			Destroy (coll.gameObject, 0.2f);
		}
		
		else if(coll.gameObject.name.Equals("YellowRing_Oil")){

			
			ui_manager.TaskTimerShow();
			
			gameObject.GetComponent<VehicleControl>().speed=0f;
			gameObject.GetComponent<Rigidbody>().isKinematic = true;
			target = null;
			Destroy (coll.gameObject, 0.2f);

		}
		
		else if(coll.gameObject.name.Equals("YellowRing_Engine")){
	
			ui_manager.TaskTimerShow();
			gameObject.GetComponent<VehicleControl>().speed=0f;
			gameObject.GetComponent<Rigidbody>().isKinematic = true;
			target = null;
			Destroy (coll.gameObject, 0.2f);	
		}
		//--------------------------------------------------
		// Mission gates condidtion
		if(coll.gameObject.tag.Equals("PaintGate")){
		// These tag checks are separate ifs from the name chain above, so one collider can match
		// both. PaintGate animates only while followCounter is 0, and WashGate only once the paint
		// ring has set it to 1.
		if(followCounter == 0){
					vehicleCamera.isAnimate = true;
				}
				else{
					vehicleCamera.isAnimate = false;
				}
		}
		if(coll.gameObject.tag.Equals("WashGate")){

			if(followCounter == 1){
				vehicleCamera.isAnimate = true;
			}
			else{
				vehicleCamera.isAnimate = false;
			}
		}
		//--------------------------------------------------
		//Final destination condition where you win the game.
		if(coll.gameObject.tag.Equals("FinalDestination")){
		
	           // The level-complete popup appears after 6 seconds, while the car stays frozen, the
	           // camera locked and the arrow hidden.
	           ui_manager.DelayPopUpShow("LevelComplete", 6.0f);
				 gameObject.GetComponent<Rigidbody>().isKinematic = true;
			    vehicleCamera.isEndingPoint = true;
			    arrowPointer.SetActive(false);
		
		
		}
		
		// Score total condition
		if(coll.gameObject.tag.Equals("GreenPointer")){
			UIManager.RingCrossingCounter ++;
			Destroy (coll.gameObject);
            if (soundController != null)
            {
                soundController.GreenRingSoundPlay();
            }
        }
		
		if(coll.gameObject.tag.Equals("Star")){
			GameObject particleEffecr = Instantiate(starParticlesEffect);
			particleEffecr.transform.position = coll.gameObject.transform.position ;

				// The star's parent is destroyed, not the star itself, so each star must sit under
				// a parent object.
				Destroy (coll.gameObject.transform.parent.gameObject);

            if (soundController != null)
            {
                soundController.StarsSoundPlay();
            }


                // Raises the star count on UIController and flags the collection on UIManager;
                // both are static members.
                UIController.LevelStar++;
			UIManager.isStarCollect = true;
		}
		
		
		
	}
	
	void OnTriggerExit(Collider coll){
		
		if(coll.gameObject.name.Equals("YellowRing_Paint")){	
			// Leaving the paint, washing or lifter ring stops the task timer; the oil and engine
			// rings have no exit handling.
			ui_manager.istasktimerStart=false;
		}

		else if(coll.gameObject.name.Equals("YellowRing_Washing")){

			ui_manager.istasktimerStart=false;
			
			
		}
		
		else if(coll.gameObject.name.Equals("YellowRing_Lifter")){

			ui_manager.istasktimerStart=false;
		}
		
		
		if(coll.gameObject.tag.Equals("PaintGate")){
			
			
		}
	}
	
}
