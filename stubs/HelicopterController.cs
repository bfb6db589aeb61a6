// Stand-in for the store-bought helicopter kit (not its code): the movement flags that the
// on-screen buttons set, no flight.
using UnityEngine;

public class HelicopterController : MonoBehaviour {
	public bool Move_up, Move_Down, Forward_move, Backward_move, Right_move, Left_move;
}
