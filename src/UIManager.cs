using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// In-game HUD: the task timer, the crash and time's-up images, and the game-over and
/// level-complete popups.
/// </summary>
public class UIManager : MonoBehaviour {

	public static int RingCrossingCounter;
	public static bool isStarCollect;

	public GameObject crashedImg;
	public GameObject TimesupImg;
	public GameObject vehiclesBtn;
	public GameObject GameOverPopUp;
	public GameObject LevelCompletePopUp;
	public GameObject TaskTimerPanel;
	public Text TaskTimerText;
	public float taskTime = 5;
	public bool istasktimerStart;

	private float taskTimer;
	private LevelManager levelManager;
	private VehicleCamera vehicleCamera;
	private SoundController soundController;

	void Start () {
		levelManager = FindObjectOfType<LevelManager> ();
		vehicleCamera = FindObjectOfType<VehicleCamera> ();
		soundController = FindObjectOfType<SoundController> ();
		if (soundController != null) {
			soundController.IngameMusicPlay ();
		}
		levelManager.currlevel.AssignNextTask ();
	}

	// Counts the task down; at zero the car is freed and the next task is enabled.
	void Update () {
		if (istasktimerStart) {
			TaskTimerText.text = "" + Mathf.Round (taskTimer);
			taskTimer -= Time.deltaTime;
			if (taskTimer <= 0) {
				istasktimerStart = false;
				TaskTimerPanel.SetActive (false);
				vehicleCamera.Car.GetComponent<Rigidbody> ().isKinematic = false;
				levelManager.currlevel.AssignNextTask ();
			}
		}
	}

	public void TaskTimerShow () {
		TaskTimerPanel.SetActive (true);
		taskTimer = taskTime;
		istasktimerStart = true;
	}

	/// <summary>
	/// popUpName is the method to call: "GameOver" or "LevelComplete".
	/// </summary>
	public void DelayPopUpShow (string popUpName, float delay) {
		Invoke (popUpName, delay);
	}

	public void GameOver () {
		GameOverPopUp.SetActive (true);
		if (soundController != null) {
			soundController.GameOverSound ();
		}
	}

	public void LevelComplete () {
		LevelCompletePopUp.SetActive (true);
		if (soundController != null) {
			soundController.LevelCompleteSound ();
		}
	}
}
