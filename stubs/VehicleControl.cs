// Stand-in for the store-bought car drive kit (not its code): the car's speed and inputs, no
// physics.
using UnityEngine;

public class VehicleControl : MonoBehaviour {
	public float speed, accelFwd, accelBack, steerAmount;
}
