// Stand-in for the store-bought car camera kit (not its code), with the fields this game adds to
// it: the inputs it passes to the car's VehicleControl.
using UnityEngine;

public class VehicleCamera : MonoBehaviour {
	public GameObject Car, Heli;
	public bool isEndingPoint, isAnimate;

	public void CarAccelForward (float amount) { Car.GetComponent<VehicleControl> ().accelFwd = amount; }
	public void CarAccelBack (float amount) { Car.GetComponent<VehicleControl> ().accelBack = amount; }
	public void CarSteer (float amount) { Car.GetComponent<VehicleControl> ().steerAmount = amount; }
}
