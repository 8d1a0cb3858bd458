using UnityEngine;
using System.Collections;

/// <summary>
/// Keeps the fight's setup from the menus to the fight scene, and loads the fight behind a blinking
/// loading screen.
/// </summary>
public class boxMenu : MonoBehaviour {
	public static bool czyComicStory;
	private static int player;
	private static int opponent;
	private static int number;
	private static string playerName;
	private static int vs;
	
	public static void playerNum(int num){
		player = num;
	}
	
	public static int playerNum(){
		return player;
	}
	
	public static void OpponentNum(int num){
		opponent = num;
	}
	
	public static int OpponentNum(){
		return opponent;
	}
	
	public static void Num(int num){
		number = num;
	}
	
	public static void PlayerName(string name){
		playerName = name;
	}
	
	public static void czyVs(int num){
		vs = num;
	}
	
	/// <summary>
	/// The coroutine runs on this object, so the scene that calls this needs no script of its own.
	/// </summary>
	public void startLoading(){
		GameObject loading = ManagerMenu.createImage("loading");
		loading.AddComponent(typeof(SimpleAnimation));
		StartCoroutine("load");
	}
	
	IEnumerator load(){
		// One frame shows the loading screen before the fight scene replaces it.
		yield return null;
		Application.LoadLevel("box");
	}
}
