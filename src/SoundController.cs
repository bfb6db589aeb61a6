/*
 * Holds every music and effect clip and plays them through one AudioSource on the same object,
 * checking the music or sound setting in Constants before each play. Awake keeps the first
 * instance alive across scene loads and destroys any later copy, so only the first one lives on.
 */
using UnityEngine;

public class SoundController : MonoBehaviour {

	/// <summary>
	/// Static, so it stays true for the rest of the run after the first instance's Awake, across
	/// scene loads.
	/// </summary>
	private static bool objCreated = false;

	public AudioClip menu_music_clip;
	public AudioClip ingame_music_clip;

	public AudioClip btn_sound_clip;
	public AudioClip level_complete;
	public AudioClip game_over;
	public AudioClip greenRing;
	public AudioClip carCrash;
	public AudioClip starsCollect;
	public AudioClip[] GreetingSoundsList;
	public AudioClip[] CrashSoundsList;
	public AudioClip[] TrafficSoundsList;
	public AudioClip[] HelpSoundsList;
	void Awake(){
		if (!objCreated) {
			DontDestroyOnLoad (gameObject);
			objCreated = true;
		} else{
			Destroy(gameObject);
		}
	}
	public void GreetingSound()
	{
		if (Constants.isSoundOn()) {
			// Random.Range with integers excludes its upper bound, so index runs from 0 to Length
			// minus 1.
			int index = Random.Range (0, GreetingSoundsList.Length);
			// PlayOneShot layers the clip over whatever the source is already playing without
			// replacing its assigned clip, so the music keeps going.
			GetComponent<AudioSource> ().PlayOneShot (GreetingSoundsList[index], 1f);
		}
	}
	public void CrashSound()
	{
		if (Constants.isSoundOn()) {
			int index = Random.Range (0, CrashSoundsList.Length);
			GetComponent<AudioSource> ().PlayOneShot (CrashSoundsList[index], 1f);
		}
	}
	public void HelpSound()
	{
		if (Constants.isSoundOn()) {
			int index = Random.Range (0, HelpSoundsList.Length);
			GetComponent<AudioSource> ().PlayOneShot (HelpSoundsList[index], 1f);
		}
	}
	public void TrafficSound()
	{
		if (Constants.isSoundOn()) {
			int index = Random.Range (0, TrafficSoundsList.Length);
			GetComponent<AudioSource> ().PlayOneShot (TrafficSoundsList[index], 1f);
		}
	}
	public void MenuMusicPlay(){
		if (Constants.isMusicOn()) {
			gameObject.GetComponent<AudioSource> ().clip = menu_music_clip;
			GetComponent<AudioSource> ().Play ();
			print ("menu music");
		}
	}
	public void IngameMusicPlay(){
		if (Constants.isMusicOn()) {
			gameObject.GetComponent<AudioSource> ().clip = ingame_music_clip;
			GetComponent<AudioSource> ().Play ();
		}
	}


	/// <summary>
	/// Despite its name, this restarts the menu track from the beginning when music is enabled, and
	/// stops the source only when music is disabled.
	/// </summary>
	public void StopMusicCheck()
	{
		if (Constants.isMusicOn()) {
			MenuMusicPlay ();
		}
		else{
			GetComponent<AudioSource>().Stop();
		}
	}

	public void ButtonSoundPlay()
	{
		if (Constants.isSoundOn())
			GetComponent<AudioSource> ().PlayOneShot (btn_sound_clip,1f);
	}
	public void StarsSoundPlay()
	{
		if (Constants.isSoundOn())
			GetComponent<AudioSource> ().PlayOneShot (starsCollect,1f);
	}
	public void GreenRingSoundPlay()
	{
		if (Constants.isSoundOn())
			GetComponent<AudioSource> ().PlayOneShot (greenRing,1f);
	}
	public void CarCrashSoundPlay()
	{
		if (Constants.isSoundOn())
			GetComponent<AudioSource> ().PlayOneShot (carCrash,1f);
	}


	/// <summary>
	/// These two replace the music clip and are gated by the music setting rather than the sound
	/// setting, so they cut off the current track.
	/// </summary>
	public void LevelCompleteSound()
	{if (Constants.isMusicOn()) {
			gameObject.GetComponent<AudioSource>().clip = level_complete;
			GetComponent<AudioSource>().Play ();
		}
	}
	public void GameOverSound()
	{
		if (Constants.isMusicOn()) {
			gameObject.GetComponent<AudioSource>().clip = game_over;
			GetComponent<AudioSource>().Play ();
		}
	}




}
