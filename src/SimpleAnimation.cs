/*
 * Makes the object's GUI texture blink by starting at half-grey with alpha 0.344, then, each time
 * half a second of frame time accumulates, swapping between that and fully opaque grey and
 * resetting the timer.
 */
using UnityEngine;

public class SimpleAnimation : MonoBehaviour {
	private float timer;
	private bool needsChange;
	// Use this for initialization
	void Start () {
		this.gameObject.guiTexture.color= new Color(0.5f,0.5f,0.5f,0.344f);
		timer=0;
		needsChange=true;
	}
	
	// Update is called once per frame
	void Update () {
		timer+=1*Time.deltaTime;
		if(timer>=0.5f){
			if(needsChange){
				this.gameObject.guiTexture.color= new Color(0.5f,0.5f,0.5f);
			}else{
				this.gameObject.guiTexture.color= new Color(0.5f,0.5f,0.5f,0.344f);
			}
			needsChange= !needsChange;
			timer =0;
		}
	}
}
