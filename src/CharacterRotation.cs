/*
 * Each frame, spins this object around its Y axis: by the horizontal drag of the first touch while
 * it moves, or by a slow idle turn otherwise.
 */
using UnityEngine;

public class CharacterRotation : MonoBehaviour {
	public Transform target;
	public float speed = 2.0F;
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
		if(Input.touchCount > 0){
			
			if(Input.GetTouch(0).phase == TouchPhase.Moved){
				
				Vector2 touchDeltaPosition = Input.GetTouch(0).deltaPosition;
				// Drag turn per frame is deltaPosition.x × speed × 0.8 × deltaTime; with speed 2,
				// a 10-pixel drag at 60 fps turns about 0.27 degrees.
				transform.Rotate(new Vector3(0, -1 * touchDeltaPosition.x * speed*0.8f * Time.deltaTime, 0));
				
				
			}
			else{
				// The idle turn is speed × 0.1 degrees per second, so speed 2 gives 0.2 degrees
				// per second.
				transform.Rotate(new Vector3(0, -1 * speed*0.1f * Time.deltaTime, 0));
			}
		}
		else{
			transform.Rotate(new Vector3(0, -1 * speed*0.1f * Time.deltaTime, 0));
		}
	}
}
