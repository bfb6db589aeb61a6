// Stand-in for the store-bought waypoint mover of the traffic cars (not its code): it moves
// nothing; Pause and Resume stop and restart it.
using UnityEngine;

public class hoMove : MonoBehaviour {
	public void Pause () { enabled = false; }
	public void Resume () { enabled = true; }
}
