using UnityEngine;

/// <summary>
/// The fight's screen: for each side an HP bar, a super bar and a guard bar, whose localScale.x is
/// what they show; the combo count; and the pause menu that the back key opens.
/// </summary>
public class gui_box : MonoBehaviour {
	/// <summary>
	/// The group of the on-screen fight controls.
	/// </summary>
	public static GameObject botones;
	public static bool menuActive;
	public GameObject HpBarLeft;
	public GameObject HpBarRight;
	public int ComboCount;
	/// <summary>
	/// A full guard is 5 points.
	/// </summary>
	public int StanGuardLeft = 5;
	public int StanGuardRight = 5;
	/// <summary>
	/// A full bar is 0.4 of the screen wide; the super bar fills in ten landed hits.
	/// </summary>
	private float fullBar = 0.4f;
	private float superStep = 0.04f;
	private GameObject superBarLeft;
	private GameObject superBarRight;
	private GameObject guardBarLeft;
	private GameObject guardBarRight;
	private GUIText combo;
	private boxing box;
	private float width;
	private float height;
	
	void Start () {
		box = GetComponent<boxing>();
		botones = new GameObject("botones");
		menuActive = false;
		HpBarLeft = createBar("HpBarLeft",0.25f,92,fullBar);
		HpBarRight = createBar("HpBarRight",0.75f,92,fullBar);
		superBarLeft = createBar("superBarLeft",0.25f,87,0);
		superBarRight = createBar("superBarRight",0.75f,87,0);
		guardBarLeft = createBar("guardBarLeft",0.25f,82,fullBar);
		guardBarRight = createBar("guardBarRight",0.75f,82,fullBar);
		combo = (GUIText)new GameObject("combo").AddComponent(typeof(GUIText));
	}
	
	/// <summary>
	/// Centred at x across the screen, with its bottom edge at y percent of the height.
	/// </summary>
	GameObject createBar(string name, float x, float y, float scale){
		GameObject bar = ManagerMenu.createImage(name,new Rect(0,ManagerMenu.getSizeH(y),0,ManagerMenu.getSizeH(4)));
		bar.transform.position = new Vector3(x,0,0);
		bar.transform.localScale = new Vector3(scale,0,1);
		return bar;
	}
	
	void setBar(GameObject bar, float scale){
		bar.transform.localScale = new Vector3(Mathf.Clamp(scale,0,fullBar),0,1);
	}
	
	void Update () {
		// The phone's back key pauses the fight when no menu is up.
		if(Input.GetKeyDown(KeyCode.Escape) && !menuActive){
			Time.timeScale = 0;
			menuActive = true;
			botones.SetActiveRecursively(false);
			boxing.pause(true);
			AdMobAndroid.hideBanner(false);
			width = ManagerMenu.getSizeW(30);
			height = ManagerMenu.getSizeH(13);
			ManagerMenu.createButton("buttonContinue"+Menu.Language,new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(60)-height/2,width,height));
			ManagerMenu.createButton("buttonMainTitle"+Menu.Language,new Rect(ManagerMenu.getSizeW(50)-width/2,ManagerMenu.getSizeH(40)-height/2,width,height));
		}
	}
	
	/// <summary>
	/// Nothing shows while the count is zero.
	/// </summary>
	public void ShowCombo(){
		if(ComboCount > 0){
			combo.text = ComboCount.ToString();
		}else{
			combo.text = "";
		}
	}
	
	public void GuardCount(string side){
		if(side == "left"){
			setBar(guardBarLeft,StanGuardLeft*fullBar/5);
		}else{
			setBar(guardBarRight,StanGuardRight*fullBar/5);
		}
	}
	
	public void showSuperMoveBarLeft(){
		setBar(superBarLeft,superBarLeft.transform.localScale.x+superStep);
	}
	
	public void showSuperMoveBarRight(){
		setBar(superBarRight,superBarRight.transform.localScale.x+superStep);
	}
	
	/// <summary>
	/// Player 1 losing HP spoils the round's perfect flag.
	/// </summary>
	public void showHp(string side, float amount){
		if(side == "left"){
			setBar(HpBarLeft,HpBarLeft.transform.localScale.x-amount);
			if(box.numberRound == 1){
				box.isPerfectRound1 = false;
			}else if(box.numberRound == 2){
				box.isPerfectRound2 = false;
			}else{
				box.isPerfectRound3 = false;
			}
		}else{
			setBar(HpBarRight,HpBarRight.transform.localScale.x-amount);
		}
	}
}
