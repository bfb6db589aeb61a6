/*
 * Sets up the scene in Awake, before Start runs on scene objects. It activates the vehicle saved
 * under SelectedVehicle and gives its body the saved color material. It activates the level for
 * the selected mission mode and level number and keeps that level's Level component. It also sets
 * the skybox and light color for the mode.
 */
using UnityEngine;

public class LevelManager : MonoBehaviour {
	
	public GameObject[] CarsList       			;
	public MeshRenderer[] CarsBodyList    		;
	public Material[] CarColorList_1      		;
	public Material[] CarColorList_2      		;
	public Material[] CarColorList_3     		;
	public Material[] CarColorList_4     		;
	public Material[] CarColorList_5     		;
	public GameObject[] LevelList         		;

	//myManipulations
	public Level currlevel;
	private int CarIndex              		;
	[HideInInspector]
	public Material carColorGen					;

	//For SkyBox
	public Material[] skyList					;
	public Color[] lightColorList				;
	public Skybox mainCamSkybox					;
	public Light directionalLight				;	


	// Use this for initialization

	void OnEnable(){
		
	}
	void Awake () {

		CarEnable ();
		CheckLevelToEnable ();
		ChangeSkyBox ();
	}
	
	void ChangeSkyBox()
	{
		// Mode i uses skyList and lightColorList at index i-1; any mode other than 1 to 3 leaves
		// the skybox and light unchanged.
		int i  = UIController.SelectedMissionMode;
		switch(i)
			{
			//city skybox
			case 1:
				mainCamSkybox.material = skyList[i-1];
				directionalLight.color = lightColorList [i - 1];

				break;

			//mars skybox
			case 2:
				mainCamSkybox.material = skyList[i-1];
				directionalLight.color = lightColorList [i - 1];

				break;

			//space skybox
			case 3:
				mainCamSkybox.material = skyList[i-1];
				directionalLight.color = lightColorList [i - 1];
				
				break;

			}
	}
	void CarEnable()
	{
		// With no default given, a missing key selects vehicle 0.
		CarIndex = PlayerPrefs.GetInt ("SelectedVehicle");
		CarsList [CarIndex].SetActive (true);
		CarColorChange ();
	}
	public void CarColorChange()
	{
		// Also 0 when nothing is saved; the index is used in the color list that belongs to the
		// active car.
		int colorIndex = PlayerPrefs.GetInt ("SelectedVehicleColor");
		if (CarIndex == 0) {
			Material gnMat=CarColorList_1 [colorIndex];
			carColorGen =gnMat;
			// sharedMaterial assigns the material asset itself rather than a per-renderer copy;
			// carColorGen keeps a reference to the same material.
			CarsBodyList [CarIndex].sharedMaterial = gnMat ;
			
		}else if (CarIndex == 1) {
			Material gnMat=CarColorList_2 [colorIndex];
			carColorGen =gnMat;
			CarsBodyList [CarIndex].sharedMaterial = gnMat ;

			
		}else if (CarIndex == 2) {
			Material gnMat=CarColorList_3 [colorIndex];
			carColorGen =gnMat;
			CarsBodyList [CarIndex].sharedMaterial = gnMat ;

		}
		else if (CarIndex == 3) {
			Material gnMat=CarColorList_4 [colorIndex];
			carColorGen =gnMat;
			CarsBodyList [CarIndex].sharedMaterial = gnMat;
		}
		
		else if (CarIndex == 4) {
			Material gnMat=CarColorList_5 [colorIndex];
			carColorGen =gnMat;
			CarsBodyList [CarIndex].sharedMaterial = gnMat;
		}


	}
	void CheckLevelToEnable()
	{
		int num =0;
		if (UIController.SelectedMissionMode == 1) {
			
			num = UIController.SelectedLevel;
		}
		else if (UIController.SelectedMissionMode == 2) {
			
			// Modes are laid out 10 entries apart in LevelList: mode 2, level 3 gives num 13,
			// which is LevelList[12].
			num = 10+UIController.SelectedLevel;
		}
		else if (UIController.SelectedMissionMode == 3) {
			
			num = 20+UIController.SelectedLevel;
		}
		
		
		
		// num is 1-based, hence num - 1 as the index.
		LevelList [num-1].SetActive (true);
		currlevel = LevelList [num - 1].GetComponent<Level>() ;

	}
	
}
