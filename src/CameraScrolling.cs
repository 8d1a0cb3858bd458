/*
 * Each LateUpdate eases the camera toward a point offset from the target along z, with the
 * distance shifted by sideways device tilt, then aims it at the target.
 */
using UnityEngine;

public class CameraScrolling : MonoBehaviour {

	public Transform target;
	public float defaultDistance;
	public Vector3 offset;
	private float currentDistance;
	private float sens;
	public float springiness = 3.0f;
	private float inputSensivity = 4.0f;
		
	void Start () {
		sens = PlayerPrefs.GetFloat("sensivity");
		
		if(sens == 0){
			sens = 0.5f;
		}
		
		sens -= 0.5f;
	}
	
	void LateUpdate () {
		// Tilt x is clamped to ±1 and multiplied by 4; for example, x = 0.5 gives defaultDistance
		// + 2.
		currentDistance = defaultDistance + (Mathf.Clamp(Input.acceleration.x, -1.0f, 1.0f) * inputSensivity);
		Vector3 goalPosition = GetGoalPosition();
        transform.position = Vector3.Lerp(transform.position, goalPosition, Time.deltaTime * springiness);
		transform.LookAt(target);
	}
	
	Vector3 GetGoalPosition () {
	
        if (!target)
            return transform.position;

        return target.position + new Vector3(0, 0,currentDistance) + offset;
    }
}
