/*
 * Eases a camera toward a target each physics step, aligning it with the target's ground-plane
 * heading, and maps UI button presses onto HelicopterController movement flags. The controller is
 * found in Start, so button handlers need Start to have run.
 */
using UnityEngine;

public class FollowTargetCamera : MonoBehaviour {
	public static FollowTargetCamera instance;
	public Transform Target;
	HelicopterController helicontrol;
	HelicopterController helisteer;
	public float PositionFolowForce = 5f;
	public float RotationFolowForce = 5f;

	void OnEnable()
	{
		
	}
	// Use this for initialization
	void Start () {
		// The first instance to start stays the static reference.
		if (instance == null) {
			instance = this;
		}
		helicontrol = FindObjectOfType<HelicopterController> ();
	}
	
	// Update is called once per frame
	void Update () {
	}
	void FixedUpdate()
	{
		
		// The camera turns toward the target's heading on the ground plane.
		Vector3 newForward = Vector3.forward;
		Vector3 targetForward = Target.rotation * Vector3.forward;
		targetForward.y = 0;
		// A target facing straight up or down flattens to zero, so world forward is kept.
		if (targetForward.magnitude > 0)
		{
			newForward = targetForward / targetForward.magnitude;
		}
		// With force 5 and a 0.02 s step, the blend factor is 0.1, so the camera closes 10% of the
		// remaining gap each step.
		transform.position = Vector3.Lerp(transform.position, Target.position, PositionFolowForce * Time.deltaTime);
		transform.rotation = Quaternion.Lerp(transform.rotation, Quaternion.LookRotation(newForward), RotationFolowForce * Time.deltaTime);

	}
	public void SetButtonsPosition()
	{
		
	}
	/// <summary>
	/// Each pointer-down sets a flag and its pointer-up clears it, so input lasts while held.
	/// </summary>
	public void speedup_pointerdown()
	{
		helicontrol.Move_up = true;
	}
	public void speedup_pointerup()
	{
		helicontrol.Move_up = false;
	}
	public void speeddown_pointerdown()
	{
		helicontrol.Move_Down = true;
	}
	public void speeddown_pointerup()
	{
		helicontrol.Move_Down = false;
	}
	public void Forward_move_pointerdown()
	{
		helicontrol.Forward_move = true;
	}
	public void Forward_move_pointerdoUp()
	{
		helicontrol.Forward_move = false;
	}
	public void Backward_move_pointerdown()
	{
		helicontrol.Backward_move = true;
	}
	public void Backward_move_pointerdoUp()
	{
		helicontrol.Backward_move = false;
	}
	public void Right_move_pointerdown()
	{
		helicontrol.Right_move = true;
	}
	public void Right_move_pointerdoUp()
	{
		helicontrol.Right_move = false;
	}
	public void Left_move_pointerdown()
	{
		helicontrol.Left_move = true;
	}
	public void Left_move_pointerdoUp()
	{
		helicontrol.Left_move = false;
	}

}
