/*
 * Shows the selected character's model for viewing. Start loads a prefab named by the static
 * characterSelected, parents it to baseCharacter and adds a return button. Update turns one touch
 * on the joy texture into rotation, and two moving touches into a pinch zoom of the camera's field
 * of view, clamped to a range.
 */
using UnityEngine;

[RequireComponent(typeof(Camera))]

public class Trophys: MonoBehaviour
{
	public static string characterSelected;
	public float zoomMax =16;
	public Transform baseCharacter;
	public float heightMin=1f,heightMax=12f;
	public float stepPerSecond=1.5f;
	float lastDistance;
	public float zoomMin;
	public GUITexture joy;
	public GUITexture background;
	
	
	void Start()
	{
		// characterSelected must name a prefab under Resources/Prefabs/Trophys before this runs,
		// because Resources.Load returns null otherwise and Instantiate then throws.
		GameObject character = Instantiate(Resources.Load("Prefabs/Trophys/"+ characterSelected)) as GameObject;
		character.transform.parent = baseCharacter;
		character.layer = 9;
		background.pixelInset = new Rect(0,0,Screen.width,Screen.height);
		GameObject button = ManagerMenu.createButton("buttonReturn",new Rect(ManagerMenu.getSizeW(95)-ManagerMenu.getSizeW(13)/2,ManagerMenu.getSizeH(8)-ManagerMenu.getSizeW(13)/2,ManagerMenu.getSizeW(13),ManagerMenu.getSizeW(13)));
		button.layer = 10;
	}
	void Update()
	{
		
		if(Input.touchCount == 1){
 			if(joy.HitTest(Input.touches[0].position)){ 
				baseCharacter.transform.RotateAroundLocal(Joystick.position, 0.1f);
			}
		}else if(Input.touchCount == 2){
			
			// Resetting lastDistance when neither finger moved stops a later pinch from being
			// skipped just because its distance matches an old one.
			if( Input.touches[0].phase != TouchPhase.Moved && Input.touches[1].phase != TouchPhase.Moved){
				lastDistance = 0;
				return;
			}
			Touch[] touches = Input.touches;
			float distance = Vector2.Distance (touches[0].position, touches[1].position);
			if(distance == lastDistance){ 
				return;		
			}  
			float curDistance = (touches[1].position - touches[0].position).magnitude; 
			float prevDistance = ( (touches[1].position - touches[1].deltaPosition) - (touches[0].position - touches[0].deltaPosition) ).magnitude;  
			float deltaDistance = curDistance - prevDistance; 
			// Spreading the fingers by 40 pixels in one frame, with stepPerSecond at 1.5 and
			// deltaTime at 0.02, lowers the field of view by 1.2 before clamping.
			camera.fieldOfView -= deltaDistance*(stepPerSecond*Time.deltaTime);
			if(camera.fieldOfView<zoomMin){
				camera.fieldOfView = zoomMin;
			}
			if(camera.fieldOfView>zoomMax){
				camera.fieldOfView = zoomMax;
			}
			lastDistance = distance; 
		}
	}
}
