/*
 * Builds the game's menu screens out of images and buttons made by ManagerMenu. Each Create method
 * makes a fresh named root GameObject, stores it in a static field and parents every element to
 * it, so a whole screen can be reached through one reference. Sizes come from getSizeW and
 * getSizeH and are written to the shared width and height fields just before the Rect that uses
 * them, so the order of those assignments matters. Language picks between English and Spanish
 * assets, and Start builds the language screen first over a randomly chosen background.
 */
using UnityEngine;

public class Menu : MonoBehaviour
{
	/// <summary>
	/// Calling a builder again replaces the stored reference with a new root; the code here does
	/// not destroy the previous one.
	/// </summary>
	public static GameObject MenuLanguage;
	public static GameObject MenuMain;
	public static GameObject MenuAbout;
	public static GameObject MenuCharacter1;
	public static GameObject MenuCharacter2;
	public static bool isTrophy;
	/// <summary>
	/// Scratch size shared by every builder; each builder overwrites it before use, so a Rect built
	/// after a reassignment always uses the new value.
	/// </summary>
	private static float width;
	private static float height;
	/// <summary>
	/// Any value other than exactly "English" makes the builders choose the Spanish assets.
	/// </summary>
	public static string Language = "English";
	
	void Start ()
	{
		Menu.CreateMenuLanguage();
		// Random.Range with int arguments excludes the upper bound, so this yields charbackground1
		// to charbackground6; for example, a roll of 3 gives "charbackground3".
		string imageName = "charbackground" + Random.Range(1,7);
		GameObject image = ManagerMenu.createImage(imageName);
		image.transform.position = new Vector3(0,0,-1);
	 	// A button covering the whole screen rect, placed at the same depth as the background
	 	// image.
	 	GameObject button = ManagerMenu.createButton("buttonBackground",new Rect(0,0,Screen.width,Screen.height));
		button.transform.position = new Vector3(0,0,-1);
	}
	
	/// <summary>
	/// Lays out ten character buttons in two rows of five, centred horizontally at 10, 30, 50, 70
	/// and 90 on the getSizeW scale, then adds a localized title, a return button and a translucent
	/// buttonMore1.
	/// </summary>
	public static void CreateMenuSelectCharacter1(){
		MenuCharacter1 = new GameObject("MenuCharacter1");
		width = ManagerMenu.getSizeW(17.88f);
		height = ManagerMenu.getSizeH (38.22f);
		// Subtracting width/2 centres the rect on the mark, because a Rect's x is its minimum
		// edge; for example, a width of 100 at a mark of 500 gives an x of 450.
		GameObject button = ManagerMenu.createButton("buttonUsaB",new Rect(ManagerMenu.getSizeW(10)-width/2,ManagerMenu.getSizeH (67)-height/2,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonUsaW",new Rect(ManagerMenu.getSizeW(30)-width/2,ManagerMenu.getSizeH (67)-height/2,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonMex",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH (67)-height/2,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonJap",new Rect(ManagerMenu.getSizeW(70)-width/2,ManagerMenu.getSizeH (67)-height/2,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonBraz",new Rect(ManagerMenu.getSizeW(90)-width/2,ManagerMenu.getSizeH (67)-height/2,width,height),MenuCharacter1);
		// The second row subtracts the full height rather than half, so its rect is shifted a
		// whole height from the 48.5 mark instead of being centred on it.
		button = ManagerMenu.createButton("buttonGer",new Rect(ManagerMenu.getSizeW(10)-width/2,ManagerMenu.getSizeH(48.5f)-height,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonIta",new Rect(ManagerMenu.getSizeW(30)-width/2,ManagerMenu.getSizeH (48.5f)-height,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonPhil",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH (48.5f)-height,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonEng",new Rect(ManagerMenu.getSizeW(70)-width/2,ManagerMenu.getSizeH (48.5f)-height,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonRus",new Rect(ManagerMenu.getSizeW(90)-width/2,ManagerMenu.getSizeH (48.5f)-height,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonUsaB",new Rect(ManagerMenu.getSizeW(10)-width/2,ManagerMenu.getSizeH (67)-height/2,width,height),MenuCharacter1);
		width = ManagerMenu.getSizeW (40);
		height = ManagerMenu.getSizeH (6);
		// The title image is the only part of this page that depends on Language.
		if(Language == "English"){
			ManagerMenu.createImage("characterSelectEnglish",new Rect(ManagerMenu.getSizeW (50)-width/2,ManagerMenu.getSizeH (5)-height/2,width,height),MenuCharacter1);
		}else{
			ManagerMenu.createImage("characterSelectSpanish",new Rect(ManagerMenu.getSizeW (50)-width/2,ManagerMenu.getSizeH (5)-height/2,width,height),MenuCharacter1);
		}
		width = ManagerMenu.getSizeW(13);
		height = ManagerMenu.getSizeH (13);
		button = ManagerMenu.createButton("buttonReturn",new Rect(ManagerMenu.getSizeW(77)-width/2,ManagerMenu.getSizeH(5)-height/2,width,height),MenuCharacter1);
		button = ManagerMenu.createButton("buttonMore1",new Rect(ManagerMenu.getSizeW (96.5f)-width/2,ManagerMenu.getSizeH (7)-height/2,ManagerMenu.getSizeW(10),ManagerMenu.getSizeH (10)),MenuCharacter1);
		// Keeps the texture's colour channels and sets alpha to about 0.27, so the button draws
		// mostly transparent.
		button.guiTexture.color = new Color(button.guiTexture.color.r,button.guiTexture.color.g,button.guiTexture.color.b,0.274509819f);
	}
	/// <summary>
	/// Follows the first character page's layout but has a single character button in the first
	/// slot, and its buttonMore2 sits at the left edge instead of the right.
	/// </summary>
	public static void CreateMenuSelectCharacter2()
	{
		MenuCharacter2 = new GameObject("MenuCharacter2");

		width = ManagerMenu.getSizeW(17.88f);
		height = ManagerMenu.getSizeH (38.22f);
		GameObject button = ManagerMenu.createButton("buttonFr",new Rect(ManagerMenu.getSizeW(10)-width/2,ManagerMenu.getSizeH (67)-height/2,width,height),MenuCharacter2);
		width = ManagerMenu.getSizeW (40);
		height = ManagerMenu.getSizeH (6);
		if(Language == "English"){
			ManagerMenu.createImage("characterSelectEnglish",new Rect(ManagerMenu.getSizeW (50)-width/2,ManagerMenu.getSizeH (5)-height/2,width,height),MenuCharacter2);
		}else{
			ManagerMenu.createImage("characterSelectSpanish",new Rect(ManagerMenu.getSizeW (50)-width/2,ManagerMenu.getSizeH (5)-height/2,width,height),MenuCharacter2);
		}
		width = ManagerMenu.getSizeW(13);
		height = ManagerMenu.getSizeH (13);
		button = ManagerMenu.createButton("buttonReturn",new Rect(ManagerMenu.getSizeW(77)-width/2,ManagerMenu.getSizeH(5)-height/2,width,height),MenuCharacter2);
		button = ManagerMenu.createButton("buttonMore2",new Rect(ManagerMenu.getSizeW(0.5f),ManagerMenu.getSizeH (7)-height/2,ManagerMenu.getSizeW(10),ManagerMenu.getSizeH (10)),MenuCharacter2);
		button.guiTexture.color = new Color(button.guiTexture.color.r,button.guiTexture.color.g,button.guiTexture.color.b,0.274509819f);
	}
	
	/// <summary>
	/// Builds the first screen: the logo, the hands image, the English and Spanish buttons mirrored
	/// so their outer edges sit at 14 and 86 on the getSizeW scale, and an exit button at the left
	/// edge.
	/// </summary>
	public static void CreateMenuLanguage(){
		MenuLanguage = new GameObject("MenuLanguage");
		width = ManagerMenu.getSizeW(70);
		height = ManagerMenu.getSizeH(40);
		ManagerMenu.createImage("logoFx3",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(60)-height/2,width,height),MenuLanguage);
		width = ManagerMenu.getSizeW(22.5f);
		height = ManagerMenu.getSizeH(10);
		ManagerMenu.createImage("hands",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(20)-height/2,width,height),MenuLanguage);
		width = ManagerMenu.getSizeW(22);
		height = ManagerMenu.getSizeH(24); 		
		ManagerMenu.createButton("buttonEnglish",new Rect(ManagerMenu.getSizeW(14),ManagerMenu.getSizeH(19)-height/2,width,height),MenuLanguage);
		// Subtracting the full width makes this button's right edge, not its left, land at 86.
		ManagerMenu.createButton("buttonSpanish",new Rect(ManagerMenu.getSizeW(86)-width,ManagerMenu.getSizeH(19)-height/2,width,height),MenuLanguage);
		width = ManagerMenu.getSizeW(13);
		height = ManagerMenu.getSizeH (13);
		ManagerMenu.createButton("buttonExit",new Rect(0,ManagerMenu.getSizeH(5)-height/2,width,height),MenuLanguage);
	}
	
	/// <summary>
	/// Stacks four centred buttons at heights 70, 50, 30 and 10 in the chosen language, then adds
	/// scores, achievements and return buttons that both languages share.
	/// </summary>
	public static void CreateMenuMain(){
		MenuMain = new GameObject("MenuMain");
		if(Language == "English"){
			width = ManagerMenu.getSizeW(26);
			height = ManagerMenu.getSizeH(11);
			ManagerMenu.createButton("buttonStoryEnglish",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(70)-height/2,width,height),MenuMain);
			width = ManagerMenu.getSizeW(39);
			ManagerMenu.createButton("buttonQuickPlayEnglish",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(50)-height/2,width,height),MenuMain);
			width = ManagerMenu.getSizeW(26);
			ManagerMenu.createButton("buttonTrophies",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(30)-height/2,width,height),MenuMain);
			width = ManagerMenu.getSizeW(28);
			ManagerMenu.createButton("buttonAboutEnglish",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(10)-height/2,width,height),MenuMain);
		}else{
			width = ManagerMenu.getSizeW(26);
			height = ManagerMenu.getSizeH(11);
			ManagerMenu.createButton("buttonStorySpanish",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(70)-height/2,width,height),MenuMain);
			width = ManagerMenu.getSizeW(39);
			ManagerMenu.createButton("buttonQuickPlaySpanish",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(50)-height/2,width,height),MenuMain);
			width = ManagerMenu.getSizeW(26);
			ManagerMenu.createButton("buttonTrofeos",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(30)-height/2,width,height),MenuMain);
			width = ManagerMenu.getSizeW(26);
			ManagerMenu.createButton("buttonAboutSpanish",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(10)-height/2,width,height),MenuMain);
		}
		
		// These corner buttons are placed after the if/else, so they are built the same whatever
		// Language holds.
		width = ManagerMenu.getSizeW (12);
		height = ManagerMenu.getSizeH (11);
		ManagerMenu.createButton("buttonScores",new Rect(0,0,width,height),MenuMain);
		width = ManagerMenu.getSizeW (8);
		height = ManagerMenu.getSizeH (12);
		// The x offset is twice the current width; for example, if getSizeW(8) returned 80, the
		// button would start at 160.
		ManagerMenu.createButton("buttonAchievements",new Rect(width*2,0,width,height),MenuMain);
		width = ManagerMenu.getSizeW(13);
		height = ManagerMenu.getSizeH (13);
		ManagerMenu.createButton("buttonReturn",new Rect(ManagerMenu.getSizeW(95)-width/2,ManagerMenu.getSizeH(5)-height/2,width,height),MenuMain);
	}
	
	/// <summary>
	/// Creates four credits images centred at 50,50, each with its own size; only Credits1 stays
	/// active, and the other three are created hidden under MenuAbout.
	/// </summary>
	public static void CreateCredits(){	
		MenuAbout = new GameObject("MenuAbout");
		width = ManagerMenu.getSizeW(65);
		height = ManagerMenu.getSizeH(40);
		GameObject image = ManagerMenu.createImage("Credits1",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(50)-height/2,width,height),MenuAbout);
		width = ManagerMenu.getSizeW(60);
		height = ManagerMenu.getSizeH(30); 
		image = ManagerMenu.createImage("Credits2",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(50)-height/2,width,height),MenuAbout);
		// Setting active to false hides this image and anything under it until it is switched back
		// on.
		image.active=false;
		width = ManagerMenu.getSizeW(65);
		height = ManagerMenu.getSizeH(55); 
		image = ManagerMenu.createImage("Credits3",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(50)-height/2,width,height),MenuAbout);
		image.active=false;
		width = ManagerMenu.getSizeW(65);
		height = ManagerMenu.getSizeH(60);		
		image = ManagerMenu.createImage("Credits4",new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(50)-height/2,width,height),MenuAbout);
		image.active=false;
	}
}
