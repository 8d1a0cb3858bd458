using UnityEngine;

/// <summary>
/// Shows the story's comic over the whole screen; a tap goes on to the fight.
/// </summary>
public class comicStory : MonoBehaviour {
	private static int introOutro;
	
	/// <summary>
	/// 0 shows the intro, 1 the outro.
	/// </summary>
	public static void IntroOutro(int comic){
		introOutro = comic;
	}
	
	void Start () {
		if(introOutro == 0){
			ManagerMenu.createImage("comicIntro");
		}else{
			ManagerMenu.createImage("comicOutro");
		}
	}
	
	void Update () {
		if(Input.touchCount == 1 && Input.touches[0].phase == TouchPhase.Ended){
			// Starts the fight the way quick play does.
			gameObject.AddComponent(typeof(boxMenu));
			GetComponent<boxMenu>().startLoading();
		}
	}
}
