using UnityEngine;

/// <summary>
/// Makes the menus' images and buttons. Sizes are percentages of the screen; each control is a
/// GUITexture whose pixelInset is its rectangle, so its localScale is zero.
/// </summary>
public static class ManagerMenu
{
	public static float getSizeW(float percent){
		return Screen.width*percent/100;
	}
	
	public static float getSizeH(float percent){
		return Screen.height*percent/100;
	}
	
	/// <summary>
	/// Covers the whole screen.
	/// </summary>
	public static GameObject createImage(string name){
		return createImage(name,new Rect(0,0,Screen.width,Screen.height));
	}
	
	public static GameObject createImage(string name, Rect rect){
		GameObject image = new GameObject(name);
		image.AddComponent(typeof(GUITexture));
		image.guiTexture.texture = Resources.Load(name) as Texture;
		image.guiTexture.pixelInset = rect;
		image.transform.localScale = Vector3.zero;
		return image;
	}
	
	public static GameObject createImage(string name, Rect rect, GameObject parent){
		GameObject image = createImage(name,rect);
		image.transform.parent = parent.transform;
		return image;
	}
	
	/// <summary>
	/// A button is an image that carries the Buttons script, which acts on its name.
	/// </summary>
	public static GameObject createButton(string name, Rect rect){
		GameObject button = createImage(name,rect);
		button.AddComponent(typeof(Buttons));
		return button;
	}
	
	public static GameObject createButton(string name, Rect rect, GameObject parent){
		GameObject button = createImage(name,rect,parent);
		button.AddComponent(typeof(Buttons));
		return button;
	}
}
