/*
 * Runs one level. Each frame it counts the time limit down and shows it. When time runs out, it
 * shows the times-up image, hides the vehicle buttons and calls UIManager.GameOver two seconds
 * later. It also activates TaskList entries one at a time and plays a help sound every 30 seconds.
 */
using UnityEngine;
using UnityEngine.UI;

public class Level : MonoBehaviour {

	public GameObject[]Array_man;
	public GameObject[]ArrayToinactive;
	public GameObject FinalDestinationPanel;
	public GameObject Camera_IstPoint;
	public GameObject Camera_LastPoint;
	public Text TimeText;
	public float time = 100;
	UIManager ui_manager						;
	public int TotalNoTask						;
	public GameObject[] TaskList				;
	private int localActiveTaskNo = -1			;
	private SoundController soundController;

	// Use this for initialization
	void Start () {

		ui_manager = FindObjectOfType( typeof( UIManager) )as UIManager;
        soundController = FindObjectOfType(typeof(SoundController)) as SoundController;

        // The first help sound plays after 1 second, then every 30 seconds; the repeat keeps going
        // even after Update disables this component.
        InvokeRepeating("helpsoundplayer", 1f, 30f);
    }
	
	// Update is called once per frame
	void Update () {
		if (time >0)
		{
			// Mathf.Round shows whole seconds: 42.6 seconds left reads "Time Left:43".
			TimeText.text="Time Left:"+Mathf.Round(time);
			time -= Time.deltaTime;
		}
		// Once time reaches zero, Gameoverdelay is queued once and the level stops updating.
		if (time<=0 )
		{
			Invoke("Gameoverdelay",2f);
			ui_manager.TimesupImg.SetActive(true);
            ui_manager.vehiclesBtn.SetActive(false);
			enabled = false;
        }  

    }
    #region TASK Functions

    public void AssignNextTask()
    {
        // localActiveTaskNo starts at -1, so the first call activates task 0; calls after
        // TotalNoTask tasks do nothing.
        localActiveTaskNo++;
        if (localActiveTaskNo < TotalNoTask)
        {
            TaskList[localActiveTaskNo].SetActive(true);
    
            // Hiding every task and then re-enabling the current one leaves it as the only active
            // task.
            DisableAllTask();
            print("localActiveTask =" + localActiveTaskNo);
            TaskList[localActiveTaskNo].SetActive(true);
        }
    }
    #endregion


    void Gameoverdelay()
    {
		ui_manager.GameOver();
    }
	
	public void DisableAllTask()
	{
		for (int i = 0; i < TaskList.Length; i++) {
			TaskList[i].SetActive(false);
		}
	}

    void helpsoundplayer()
    {
        
        if(soundController!=null)
        {
            soundController.HelpSound();
        }
    }
}
