/*
 * Simple popup: InitPopUp fills its three texts, and BackBtn destroys it.
 */
using UnityEngine;
using UnityEngine.UI;


public class PopUp : MonoBehaviour {
	public Text title_txt;
	public Text msg_txt;
	public Text btn_txt;

	public  void InitPopUp(string title , string msg, string btnText , string backBtnAction ){
		title_txt.text = title.ToString();
		msg_txt.text = msg.ToString();
		btn_txt.text = btnText.ToString();
	}
	
	public void BackBtn(){
		// Destroys rather than hides, so reuse needs a new instance.
		Destroy (gameObject);
	}
}
