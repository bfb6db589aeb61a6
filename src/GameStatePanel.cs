/*
 * Runs a lucky-level bonus. luckyLevels lists the levels that earn a reward, and each entry's
 * claim is saved under "luckyLevelStatus" plus its index. At start, the panel shows the first
 * unclaimed lucky level at or above the selected level, and unlocks the bonus button if the
 * cleared level is that one. Claiming shows a random reward sprite and may add gold. Closing the
 * congrats panel marks the entry claimed and moves to the next.
 */
using UnityEngine;
using UnityEngine.UI;






public class GameStatePanel : MonoBehaviour {
	public GameObject ref_HandPointing;
	public AudioClip CoinSound;
//	[User defined list for lucky market level]
	public int[] luckyLevels;
	
	private int selectedLevel;
	private int levelStatus;

	private int currentLuckyLevel;

	public Text ref_BonusText;
	public Text ref_bonusMsg;

//	[References of users bonus fetured]
	public Button ref_Bonus_btn;
	public GameObject ref_congratsPanel;
	public Image ref_Locker;

//	-------Lucky Inventory Feture-----------
	public Image ref_inventory;
	public Sprite[] ref_inventorySprites;
//	----------------------------------------
	private int luckyNo;
	private int luckyIndex;
	/// <summary>
	/// Read in Start through updateBonusStatus, so it must be set before then; while false, the
	/// bonus button is never unlocked.
	/// </summary>
	public bool isLevelClearState;

	private SoundController soundController;


	/// <summary>
	/// Takes the first entry, in array order, whose level is not below the selected one and whose
	/// flag is still 0. With levels {3,7}, level 5 selected and nothing claimed, this gives index 1
	/// and level 7. If no entry matches, the text and index stay as they were.
	/// </summary>
	private void setLuckyLevelStatus(){
		selectedLevel = UIController.SelectedLevel;
		for(int i=0;i<luckyLevels.Length;i++){
			
			levelStatus = PlayerPrefs.GetInt("luckyLevelStatus"+i,0);
			if(selectedLevel <= luckyLevels[i] && levelStatus == 0){
				luckyIndex = i;
				currentLuckyLevel = luckyLevels[i];
				ref_BonusText.text = "on Level: " + currentLuckyLevel;
				updateBonusStatus();
				return;
            }

            
        }
    }
    private void updateBonusStatus()
    {
        if (!isLevelClearState)
            return;

        // Unlocks only when the player is exactly on the lucky level, not merely below it.
        if (selectedLevel == luckyLevels[luckyIndex])
        {
            ref_Bonus_btn.interactable = true;
            if (ref_HandPointing != null)
            {
                ref_HandPointing.SetActive(true);
            }
            if (ref_Locker != null)
            {
                ref_Locker.enabled = false;
            }
        }
    }


	// Use this for initialization
	void Start () {

		setLuckyLevelStatus();
		soundController = FindObjectOfType(typeof(SoundController))as SoundController;

	}
	
	public void openStore()
	{
	}
	
	public void showRewardPOP()
	{
		
        // The integer upper bound is exclusive, hence + 1: luckyNo is 1 to Length, so every sprite
        // can be shown.
        luckyNo = Random.Range(1, ref_inventorySprites.Length + 1);
		Debug.Log ("HELLO "+luckyNo);

		// luckyNo is 1-based, so the sprite index is luckyNo - 1.
		ref_inventory.GetComponent<Image>().sprite = ref_inventorySprites[luckyNo-1];
		// Results 1, 2 and 3 add 100, 150 and 200 gold; SetTotalCash adds to the saved total
		// rather than replacing it.
		if(luckyNo == 1)
		{
			ref_bonusMsg.text = "You have been awarded with 100 Gold";
			Constants.SetTotalCash(100);
		}else if(luckyNo == 2)
		{
			ref_bonusMsg.text = "You have been awarded with 150 Gold";
			Constants.SetTotalCash(150);
		}else if(luckyNo == 3)
		{
			ref_bonusMsg.text = "You have been awarded with 200 Gold";
			Constants.SetTotalCash(200);
		}
		
		
		ref_congratsPanel.SetActive (true);
	}
	
	public void disableCongratsPanel()
	{
		// Marks the current entry claimed before advancing, so setLuckyLevelStatus skips it on the
		// next Start.
		PlayerPrefs.SetInt("luckyLevelStatus"+luckyIndex,1);
		luckyIndex++;
		// Clamps the index at the last entry, so after the final lucky level the text keeps
		// showing that level.
		if(luckyIndex >= luckyLevels.Length){
			luckyIndex = luckyLevels.Length - 1;
		}
		currentLuckyLevel = luckyLevels[luckyIndex];
		ref_BonusText.text = "On Level: " + currentLuckyLevel;
		ref_Bonus_btn.interactable = false;
		ref_congratsPanel.SetActive (false);
		if(ref_HandPointing != null)
		{
			ref_HandPointing.SetActive(false);
		}


		if(ref_Locker != null)
		{
			ref_Locker.enabled = true;
		}
	}
	
	// Update is called once per frame
	void Update () {
	}



	public void bonusClick(){

        if (soundController != null)
        {
            soundController.ButtonSoundPlay();
        }
   

		ref_congratsPanel.SetActive (true);
	}

}
