/*
 * Handles taps on the menu and pause buttons. Every button carries this script; each frame it
 * checks for one finished touch inside its own GUITexture, then acts on the GameObject's name.
 * Navigation cases destroy the current Menu panel and build the next one. Fighter buttons read
 * Menu.isTrophy, which the Story and Trophies buttons set, and either open that fighter's trophy
 * page or fill in boxMenu's player fields and call StartComic, which picks an opponent and loads
 * the comic scene. Screens share state only through static members of Menu, boxMenu, boxing,
 * gui_box and Trophys.
 */
using UnityEngine;

public class Buttons : MonoBehaviour {

	void Start () {
	
	}

	
	
	/// <summary>
	/// Chooses an opponent that can never equal the player: 0 for any positive player number, 1
	/// when the player is 0. For example, player 5 gets opponent 0 and buttonMex (player 0) gets
	/// opponent 1. A negative player number matches neither branch and leaves the opponent
	/// unchanged.
	/// </summary>
	private void StartComic()
	{
		if(boxMenu.playerNum()>0)
		{
			boxMenu.OpponentNum(0);
		}
		else if(boxMenu.playerNum()==0)
		{
			boxMenu.OpponentNum(1);
		}
		
		// These three values are reset to 0 before the scene change, so earlier settings do not
		// carry into the comic run.
		comicStory.IntroOutro(0);
		boxing.Master(0);
		boxMenu.Num(0);
		
		
		Application.LoadLevel("comic_story");
	}
	
	// Update is called once per frame
	void Update () {
		
		// Only a lone touch counts, so a multi-finger touch triggers no button.
		if(Input.touchCount == 1) // user is touching the screen with a single touch
		{
			// Acting only on the Ended phase makes each tap fire once, on release, rather than on
			// every frame the finger is held.
			if(Input.touches[0].phase == TouchPhase.Ended)
			{
				// The hit test uses this object's own GUITexture, so among all buttons sharing the
				// script only the one under the finger reacts.
				if(guiTexture.HitTest( Input.touches[0].position ))
				{
					// Dispatch is by GameObject name, so renaming a button in the scene cuts it
					// off from its case.
					switch(gameObject.name){
					case "buttonMoreGames":
						Application.LoadLevel("more_games");
						break;
			
					case "buttonExit":
						Application.Quit();
						break;
						
					case "buttonContinueSpanish":
					case "buttonContinueEnglish":
						// Resuming re-enables the in-game buttons, restores normal time and
						// removes all four pause buttons by name, whichever language created them.
						gui_box.botones.SetActiveRecursively(true);
						Time.timeScale = 1;
						Destroy(GameObject.Find("buttonContinueSpanish"));
						Destroy(GameObject.Find("buttonContinueEnglish"));
						Destroy(GameObject.Find("buttonMainTitleSpanish"));
						Destroy(GameObject.Find("buttonMainTitleEnglish"));
						gui_box.menuActive = false;
						boxing.pause(false);
						AdMobAndroid.hideBanner(true);
						AdMobAndroid.refreshAd();
						break;
						
					case "buttonMainTitleSpanish":
					case "buttonMainTitleEnglish":
						// Time.timeScale is global and survives a scene load, so it is reset to 1
						// before leaving the paused match.
						Time.timeScale = 1;
						Application.LoadLevel("box_menu");
						break;
						
						
					
						
					case "buttonUsaB":
					// Every fighter button follows this pattern. In trophy mode, the trophies
					// scene opens only if the PlayerPrefs key "final<fighter>" exists; otherwise
					// the player is told to finish the game with that fighter. In story mode the
					// button sets name, player number and czyVs(0), then calls StartComic.
					if(Menu.isTrophy){
							if(PlayerPrefs.HasKey("finalAfroamerican"))
							{
								Trophys.characterSelected = "afroamerican";
								Application.LoadLevel("trophies");
								
							}else{
								// Any Language value other than exactly "English", including an
								// unset one, shows the Spanish message.
								if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
							}
						}else{
							
						
						
						boxMenu.PlayerName("Fast Fists");
						boxMenu.playerNum(5);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonUsaW":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalAmerican"))
						{
							Trophys.characterSelected = "american";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("Cold Mind");
						boxMenu.playerNum(4);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonMex":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalMexican"))
						{
							Trophys.characterSelected = "mexican";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("The Die Hard");
						boxMenu.playerNum(0);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonJap":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalJapanese"))
						{
							Trophys.characterSelected = "japanese";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("Blue Light");
						boxMenu.playerNum(1);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonBraz":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalBrazilian"))
						{
							Trophys.characterSelected = "brazilian";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("Steel Soul");
						boxMenu.playerNum(6);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonGer":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalGerman"))
						{
							Trophys.characterSelected = "german";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("Steel Tower");
						boxMenu.playerNum(2);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonIta":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalItalian"))
						{
							Trophys.characterSelected = "italian";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("The Breeze");
						boxMenu.playerNum(8);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonPhil":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalPhil"))
						{
							Trophys.characterSelected = "phil";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("Thunderbolt");
						boxMenu.playerNum(9);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonEng":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalEngland"))
						{
							Trophys.characterSelected = "england";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("The Knight");
						boxMenu.playerNum(3);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonRus":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalRussian"))
						{
							Trophys.characterSelected = "russian";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						boxMenu.PlayerName("The Onrush");
						boxMenu.playerNum(10);
						boxMenu.czyVs(0);
						StartComic();
						}
						break;
						
					case "buttonFr":
						if(Menu.isTrophy){
						if(PlayerPrefs.HasKey("finalFrench"))
						{
							Trophys.characterSelected = "french";
							Application.LoadLevel("trophies");
						
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with that fighter");
								}else{
									OpenFeint.InGameNotification("Termina el juego con ese peleador");
								}
						}
						}else{
						// Story mode with this fighter requires the "final" keys of all ten other
						// fighters. HasKey tests only whether a key exists, not its value. The
						// achievement unlock runs again on every later selection.
						if(PlayerPrefs.HasKey("finalRussian") && PlayerPrefs.HasKey("finalEngland") && PlayerPrefs.HasKey("finalPhil") && PlayerPrefs.HasKey("finalItalian") && PlayerPrefs.HasKey("finalGerman") && PlayerPrefs.HasKey("finalBrazilian") && PlayerPrefs.HasKey("finalJapanese") && PlayerPrefs.HasKey("finalMexican") && PlayerPrefs.HasKey("finalAmerican") && PlayerPrefs.HasKey("finalAfroamerican"))
						{
						OpenFeint.UnlockAchievement(OpenfeintData.FINAL_FRENCH);
							boxMenu.PlayerName("Bad Boy");
							boxMenu.playerNum(7);
							boxMenu.czyVs(0);
							StartComic();
						}else{
							if(Menu.Language == "English"){
									OpenFeint.InGameNotification("Ends the game with all fighters");
								}else{
									OpenFeint.InGameNotification("Termina el juego con todos los peleador");
								}
						}
						}
						
						break;
						
					case "buttonStoryEnglish":
					case "buttonStorySpanish":
						// Clearing isTrophy sends the fighter buttons down the story path instead
						// of the trophy path.
						Menu.isTrophy = false;
						Camera.mainCamera.GetComponent<AudioSource>().clip = Resources.Load("sounds/Menu/charSelect") as AudioClip;
						Camera.mainCamera.GetComponent<AudioSource>().Play();
						// DestroyImmediate removes the main menu at once rather than at the end of
						// the frame, before the character menu is built.
						DestroyImmediate(Menu.MenuMain);
						Menu.CreateMenuSelectCharacter1();
						break;
						
					case "buttonEnglish":
						Menu.Language = "English";
						DestroyImmediate(Menu.MenuLanguage);
						Menu.CreateMenuMain();
						break;
						
					case "buttonSpanish":
						Menu.Language = "Spanish";
						DestroyImmediate(Menu.MenuLanguage);
						Menu.CreateMenuMain();
						break;
						
					case "buttonReturn":
						// The checks run in order: the trophies scene first, then whichever menu
						// panel exists. Both character pages lead back to the main menu. If none
						// is found, nothing happens.
						if(Application.loadedLevelName == "trophies"){
							Application.LoadLevel("box_menu");
						}else
						if(GameObject.Find("MenuMain")){
							Destroy(GameObject.Find("MenuMain"));
							Menu.CreateMenuLanguage();
						}else
						if(GameObject.Find("MenuCharacter1")){
							Destroy(GameObject.Find("MenuCharacter1"));
							Menu.CreateMenuMain();
						}else
						if(GameObject.Find("MenuCharacter2")){
							Destroy(GameObject.Find("MenuCharacter2"));
							Menu.CreateMenuMain();
						}
						break;
					
					case "buttonQuickPlayEnglish":
					case "buttonQuickPlaySpanish":
						// The quick-play counter is written on every press. The first press stores
						// 1. Reaching 30 unlocks one achievement; reaching 100 unlocks another and
						// resets the stored count to 1. For example, a stored 99 becomes 100,
						// triggers the unlock and is saved as 1, and the next press gives 2.
						if(PlayerPrefs.HasKey("countQuickPlay")){
							int cantidad = PlayerPrefs.GetInt("countQuickPlay");
							cantidad ++;
							PlayerPrefs.SetInt("countQuickPlay", cantidad);
							PlayerPrefs.Save();
							
							if(cantidad == 30){
								Debug.Log("30 juegos rapidos");
								OpenFeint.UnlockAchievement(OpenfeintData.THIRTY_QUICK_PLAY);
							}else if(cantidad == 100){
								Debug.Log("El secreto de mendoza");
								OpenFeint.UnlockAchievement(OpenfeintData.MENDOZA_S_SECRET);
								PlayerPrefs.SetInt("countQuickPlay", 1);
								PlayerPrefs.Save();
							}
						}else{
							PlayerPrefs.SetInt("countQuickPlay", 1);
							PlayerPrefs.Save();
						}
						// A fresh GameObject is created to host a boxMenu component, whose
						// startLoading starts the match.
						GameObject obj = new GameObject();
						
						obj.AddComponent(typeof(boxMenu));
						boxing.Master(1);
						boxMenu.czyComicStory = false;
						int numero1 = 0, numero2 = 0;
						do{
							// The integer Random.Range excludes its upper bound, so each draw is 1
							// or 2. The loop repeats until they differ, leaving player and
							// opponent as 1 and 2 in either order.
							numero1 = Random.Range(1, 3);
							numero2 = Random.Range(1, 3);
						}while(numero1 == numero2);
						boxMenu.playerNum(numero1);
						boxMenu.OpponentNum(numero2);
						boxMenu.czyVs(1);
						obj.GetComponent<boxMenu>().startLoading();
						break;
					
					case "buttonAboutEnglish":
					case "buttonAboutSpanish":
						DestroyImmediate(Menu.MenuMain);
						Menu.CreateCredits();
						break;
						
					case "buttonBackground":
						// Each tap on the background advances the credits one page, from Credits1
						// to Credits4. The else-if chain makes sure only one step happens per tap.
						// Each test checks first that MenuAbout exists, so the FindChild calls are
						// skipped when no credits screen is open. A tap on the last page unlocks
						// an achievement, submits a score of 10 and returns to the main menu.
						if(GameObject.Find("MenuAbout") && Menu.MenuAbout.transform.FindChild("Credits1").gameObject.active){
							Menu.MenuAbout.transform.FindChild("Credits1").gameObject.active = false;
							Menu.MenuAbout.transform.FindChild("Credits2").gameObject.active = true;
						}else if(GameObject.Find("MenuAbout") && Menu.MenuAbout.transform.FindChild("Credits2").gameObject.active){
							Menu.MenuAbout.transform.FindChild("Credits2").gameObject.active = false;
							Menu.MenuAbout.transform.FindChild("Credits3").gameObject.active = true;
						}else if(GameObject.Find("MenuAbout") && Menu.MenuAbout.transform.FindChild("Credits3").gameObject.active){
							Menu.MenuAbout.transform.FindChild("Credits3").gameObject.active = false;
							Menu.MenuAbout.transform.FindChild("Credits4").gameObject.active = true;
						}else if(GameObject.Find("MenuAbout") && Menu.MenuAbout.transform.FindChild("Credits4").gameObject.active){
							OpenFeint.UnlockAchievement(OpenfeintData.YOU_KNOW_WHO_WE_ARE);
							// The same leaderboard ID string is opened by the buttonScores case.
							OpenFeint.SubmitHighScore(10,"1153177");
							Destroy(GameObject.Find("MenuAbout"));
							Menu.CreateMenuMain();
						}
						break;
						
					case "buttonScores":
						if(Menu.Language == "English"){
							// The notice is shown before the dashboard call, so it appears while
							// the dashboard loads.
							OpenFeint.InGameNotification("Loading Openfeint, please wait...");
						}else{
							OpenFeint.InGameNotification("Cargando Openfeint, por favor espere...");
						}
						OpenFeint.LaunchDashboardWithLeaderboardID("1153177");
						break;
					
					case "buttonAchievements":
						OpenFeint.LaunchDashboard(OpenFeint.eDashboardPage.ACHIEVEMENTS);
						break;
						
					case "buttonTrophies":
					case "buttonTrofeos":						
						// Setting isTrophy makes the fighter buttons on the character pages open
						// trophies instead of starting a story.
						Menu.isTrophy = true;
						DestroyImmediate(Menu.MenuMain);
						Menu.CreateMenuSelectCharacter1();
						break;
					
					case "buttonMore1":
						// The two More buttons switch between the two character-select pages,
						// destroying the current one first.
						DestroyImmediate(Menu.MenuCharacter1);
						Menu.CreateMenuSelectCharacter2();
						break;
					
					case "buttonMore2":
						DestroyImmediate(Menu.MenuCharacter2);
						Menu.CreateMenuSelectCharacter1();
						break;
					}    
				}
			}
		}
	}
}
