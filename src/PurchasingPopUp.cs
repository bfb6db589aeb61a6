/*
 * Purchase dialog that sets itself up each time it is enabled. With isPurchase set, it asks for
 * confirmation with yes and no buttons. Otherwise it warns of too little gold and offers the
 * store.
 */
using UnityEngine;
using UnityEngine.UI;
public class PurchasingPopUp : MonoBehaviour {
	
	/// <summary>
	/// Read in OnEnable, so it must be set before the object is activated.
	/// </summary>
	public bool isPurchase							;
	
	public bool PurchasingType			;

	public Text msg					;
	public Text title				;
	
	public GameObject noBtn			;
	public GameObject yesBtn		;
	public GameObject backBtn		;
	public GameObject storeBtn		;

	public GameObject storePop		;
	
	void OnEnable() {
		PopUpInit();
		print ("isPurchasing "+isPurchase);
	}
	
	
	void PopUpInit(){
		if(isPurchase){	
			noBtn.SetActive(true)			;
			yesBtn.SetActive(true)			;
			backBtn.SetActive(false)		;
			storeBtn.SetActive(false)		;
			msg.text = "Are You Sure ?"	;
			title.text = "Confirmation"	;
			
		}
		else{
			noBtn.SetActive(false)			;
			yesBtn.SetActive(false)			;
			backBtn.SetActive(true)			;
			storeBtn.SetActive(true)		;
			msg.text = "Not Enough Gold To Buy This \n Go To Store"	;
			title.text = "Warning"		;
			
		}
	}
	
	public void NoBtnClicked(){
		BackBtnClicked();
	}
	
	public void YesBtnClicked(){
		// true buys the active vehicle and false the active color, on the VehicleSelection found
		// in the scene.
		if(PurchasingType){
				FindObjectOfType<VehicleSelection> ().PurchaseActiveVehicle ();
		}
		else{
			 FindObjectOfType<VehicleSelection> ().PurchaseActiveColor ();
		}
		BackBtnClicked();
	}
	
	public void BackBtnClicked(){
		// Hides rather than destroys, so the same dialog can be enabled again and rebuilt by
		// OnEnable.
		gameObject.SetActive(false);
	}
	
	public void StoreBtnClicked(){
		storePop.SetActive(true);
	}
}
