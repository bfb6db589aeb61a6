/*
 * Drives the options screen: on start it shows the saved music, sound and steering settings as
 * button and checkbox sprites. Each click handler flips a setting through Constants, swaps the
 * sprite and plays the button click through the shared SoundController. Start must run before any
 * click, because only Start looks up the SoundController that the handlers call.
 */
using UnityEngine;
using UnityEngine.UI;

public class OptionsUIController : MonoBehaviour
{
    public Sprite btnOn_Img;
    public Sprite btnOff_Img;
    public Image music_Img;
    public Image sound_Img;

    SoundController soundController;

    public Sprite checkboxOn;
    public Sprite checkboxOff;

    public Image tilt_Img;
    public Image button_Img;

    void Start()
    {
        setBtns();
        soundController = FindObjectOfType<SoundController>();
        VehicleControlsUpdateUI();
    }

    void setBtns()
    {

        // A missing key is seeded with 0 and shown as on; everywhere in this class 0 is stored
        // with the on sprite and 1 with the off sprite.
        if (!PlayerPrefs.HasKey("music"))
        {
            PlayerPrefs.SetInt("music", 0);
            music_Img.sprite = btnOn_Img;
        }
        else
        {
            if (!Constants.isMusicOn())
            {
                music_Img.sprite = btnOff_Img;
            }
            else
            {

                music_Img.sprite = btnOn_Img;
            }

        }
        if (!PlayerPrefs.HasKey("sound"))
        {
            PlayerPrefs.SetInt("sound", 0);
            sound_Img.sprite = btnOn_Img;
        }
        else
        {
            if (!Constants.isSoundOn())
            {
                sound_Img.sprite = btnOff_Img;
            }
            else
            {
                sound_Img.sprite = btnOn_Img;
            }

        }
    }
    public void MusicClicked()
    {
        // The setting is written before the SoundController call, because StopMusicCheck and
        // MenuMusicPlay read it again to decide whether to stop or start the menu track.
        if (Constants.isMusicOn()) {
            music_Img.sprite = btnOff_Img;
            Constants.setMusic (1);
            soundController.StopMusicCheck ();
        }
        else
        {
            music_Img.sprite = btnOn_Img;
            Constants.setMusic (0);
            soundController.MenuMusicPlay();
        }
        soundController.ButtonSoundPlay();
    }

    public void SoundClicked()
    {
        if (Constants.isSoundOn()) {
            sound_Img.sprite = btnOff_Img;
            Constants.setSound (1);
        }
        else
        {
            sound_Img.sprite = btnOn_Img;
            Constants.setSound(0);
        }
        soundController.ButtonSoundPlay();
    }

    public void BackPressed()
    {
        Resources.UnloadUnusedAssets();
    }

    // Shows the saved control scheme; any value other than "tilt" is button steering.
    void VehicleControlsUpdateUI() {
		bool isTilt = Constants.GetVehicleControl() == "tilt";
		tilt_Img.sprite = isTilt ? checkboxOn : checkboxOff;
		button_Img.sprite = isTilt ? checkboxOff : checkboxOn;
	}

	/// <summary>
	/// Any value other than "tilt" selects and stores "buttons", so exactly one of the two
	/// checkboxes is shown as checked.
	/// </summary>
	public void CheckBoxClicked(string val) {
		if (val == "tilt") {
			tilt_Img.sprite = checkboxOn;
			button_Img.sprite = checkboxOff;
			Constants.SetVehicleControl("tilt");
		} else {
			tilt_Img.sprite = checkboxOff;
			button_Img.sprite = checkboxOn;
			Constants.SetVehicleControl("buttons");
		}
		soundController.ButtonSoundPlay();
	}
}
