// Stand-in for the store-bought rotation tween that spins the wheels (not its code): only its
// enabled flag is used.
using UnityEngine;

public class TweenRotation : MonoBehaviour {
}
