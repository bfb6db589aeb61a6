/*
 * Pauses the parent vehicle's hoMove path while a player or traffic vehicle is inside this
 * trigger. It counts the overlaps so the vehicle resumes only after all of them have left.
 */
using UnityEngine;

public class TrafficController : MonoBehaviour {
	public hoMove ho_move;
	SoundController soundController;
	int inside;
	void Start () {
		soundController = FindObjectOfType<SoundController> ();
		ho_move = gameObject.transform.parent.GetComponent<hoMove> ();
	}
	void OnTriggerEnter(Collider coll)
	{
		if (coll.gameObject.tag.Equals ("Player") || coll.gameObject.tag.Equals ("TrafficVehicle")) {
			print (" Traffic enter Collider with  Player");
			soundController.TrafficSound();
            ho_move.Pause();
			inside++;
			// Cancelling a pending resume keeps the vehicle stopped if something re-enters during
			// the two-second wait. For example, when two cars enter, inside is 2, and only the
			// second exit schedules Delay.
			CancelInvoke("Delay");
		}
		print (" Traffic enter Collider with ....");
	}
	
	void OnTriggerExit(Collider coll)
	{
		if (coll.gameObject.tag.Equals ("Player") || coll.gameObject.tag.Equals ("TrafficVehicle")) {
			print (" Traffic exit collision with Player");
			// Resume comes two seconds after the last vehicle leaves, giving it time to clear.
			if (--inside == 0)
				Invoke("Delay",2f);
		}
	}
	void Delay()
	{
		ho_move.Resume ();
	}
}
