using UnityEngine;

/// <summary>
/// The on-screen stick: position is where a finger on the texture pushes it, -1 to 1 on x and y
/// from the texture's centre, and zero while nothing touches it.
/// </summary>
public class Joystick : MonoBehaviour {
	public static Vector3 position;
	
	void Update () {
		position = Vector3.zero;
		foreach(Touch touch in Input.touches){
			if(guiTexture.HitTest(touch.position)){
				Rect rect = guiTexture.GetScreenRect();
				position = new Vector3((touch.position.x-rect.x)/rect.width*2-1,(touch.position.y-rect.y)/rect.height*2-1,0);
			}
		}
	}
}
