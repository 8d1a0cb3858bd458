using UnityEngine;

public class Background : MonoBehaviour {
	private float width;
	
	// Use this for initialization
	void Start () {
		width = ManagerMenu.getSizeW(40);
		
	// Square button with sides of width, centred horizontally, its top edge width/3 above the
	// screen centre.
	ManagerMenu.createButton("buttonPaq", new Rect((Screen.width/2f)-(width/2), (Screen.height/2)-(width/3), width, width));

    // Full-screen image whose name matches the credits-paging case in Buttons.
    ManagerMenu.createImage("buttonBackground", new Rect(0, 0, Screen.width, Screen.height));

	}
	
	// Update is called once per frame
	void Update () {

	}
}
