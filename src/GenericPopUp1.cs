/*
 * Reusable popup whose title, message and button text are set through InitPopUp. Its buttons play
 * the click sound. The back button asks UIManager to show the game-over popup at once, destroys
 * the popup and sets time back to normal.
 */
using UnityEngine;
using UnityEngine.UI;

public class GenericPopUp1 : MonoBehaviour {
	public Text title			;
	public Text msg				;
	public Text btnText			;
	public GameObject backBtn	;
	
	private UIManager uiManager					  ;
	
	private VehicleCamera vehicleCamera			  ;
	
	private VehicleSelection vehicleSelection	;	
	private SoundController soundController;
	// Use this for initialization
	void Start () {

        uiManager=FindObjectOfType<UIManager>();
        vehicleSelection=FindObjectOfType<VehicleSelection>();

        soundController = FindObjectOfType<SoundController>();
    }

    public	void  InitPopUp(string setTitle , string setMsg , string setBtnText){
		title.text = setTitle;
		msg.text = setMsg;
		btnText.text = setBtnText;
	}

    public void ButtonCLicked()
    {
        if (soundController != null)
        {
            soundController.ButtonSoundPlay();
        }
    }


    public void BackButtonCLicked(){


        
        if (soundController != null)
        {
            soundController.ButtonSoundPlay();
        }
        // Looked up again instead of using the reference from Start. The game-over step is skipped
        // if the scene has no UIManager.
        uiManager = FindObjectOfType(typeof(UIManager)) as UIManager;
		
		if(uiManager != null){
			uiManager.DelayPopUpShow ("GameOver",0f);
			print ("game over ");
		}


        Destroy(gameObject);
        // Setting timeScale to 1 lets gameplay run at normal speed after the popup is gone, even
        // if it was paused.
        Time.timeScale = 1;
	}
	
}
