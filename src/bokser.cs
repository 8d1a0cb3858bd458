/*
 * Turns trigger contacts between a boxer's parts and the ring ropes or the opponent into game
 * events, using shared state on the main camera's boxing and gui_box components. Rope contacts
 * switch movement directions off on enter and back on when the parts separate. A hand meeting the
 * opponent's head or body during a matching punch animation goes to pl1HitToPl2 or pl2HitToPl1.
 * Those play hit sounds, pass HP amounts and numeric codes to box.Send, wear down or break guards,
 * count combos, unlock achievements and play knockout animations. A short coroutine ignores all
 * triggers for the first 0.1 s after Start.
 */
using UnityEngine;
using System.Collections;

public class bokser : MonoBehaviour {
public gui_box gui;
public boxing box;
string pl1;
string pl2;
/// <summary>
/// Both trigger handlers check this flag and do nothing until st sets it.
/// </summary>
bool ready = false;

void Start(){
	 // The coroutine is started by name and only sets ready, so contacts in the first 0.1 s after
	 // Start are dropped.
	 StartCoroutine("st");
	// Every handler dereferences box and gui, so the main camera must carry both components.
	box = (boxing)Camera.main.GetComponent(typeof(boxing));
	gui = (gui_box)Camera.main.GetComponent(typeof(gui_box));

	// These names are read once here, while OnTriggerEnter reads box.pla1Name and box.pla2Name
	// live each time.
	pl1 = box.pla1Name;
	pl2 = box.pla2Name;

}
IEnumerator st(){
	yield return new WaitForSeconds(0.1f);
	ready = true;
}

/// <summary>
/// The combo counts player 1's landed unguarded hits in a row; player 2 landing an unguarded hit
/// calls ComboZero.
/// </summary>
void ComboUp(){
	gui.ComboCount += 1;
	gui.ShowCombo();
}
void ComboZero(){
	gui.ComboCount = 0;
	gui.ShowCombo();
}

/// <summary>
/// Player 1's super punch breaks player 2's guard at once: the counter goes to 0 and guard_break
/// plays. Any other punch takes one point off StanGuardRight, and the guard ends only when the
/// counter is exactly 0. For example, a counter of 3 ends the guard on the third ordinary blocked
/// punch.
/// </summary>
void pl2GuardMove(){
	//punch
	if(box.actualAnim == "left_super_punch" || box.actualAnim == "right_super_punch"){
			box.hit_s(2);
			gui.StanGuardRight = 0;
			gui.GuardCount("right");
			box.pl2GuardState = false;
			box.player2.animation.Play("guard_break");
			box.actualAnim2 = "guard_break";
			box.corDmg();
	}
	//guard
	else{
		box.hit_s(2);
	gui.StanGuardRight -= 1;
	gui.GuardCount("right");
	if(gui.StanGuardRight == 0){
		box.stopPl2Guard();
		box.pl2GuardState =false;
	}
    }
}
/// <summary>
/// Mirrors pl2GuardMove for player 1, except the ordinary-punch branch clears pl1GuardState at zero
/// without a stop call like stopPl2Guard.
/// </summary>
void pl1GuardMove(){
	//punch
	if(box.actualAnim2 == "left_super_punch" || box.actualAnim2 == "right_super_punch"){
			box.hit_s(2);
			gui.StanGuardLeft = 0;
			gui.GuardCount("left");
			box.pl1GuardState = false;
			box.player.animation.Play("guard_break");
			box.actualAnim = "guard_break";
			box.corDmg();

	}
	//guard
	else{
		box.hit_s(2);
		gui.StanGuardLeft -= 1;
		gui.GuardCount("left");
		if(gui.StanGuardLeft == 0){
			box.pl1GuardState = false;
		}
    }
}

/// <summary>
/// Leaving the ropes ("liny") lets the player's direction i be used again.
/// </summary>
void OnTriggerExit(Collider kolizja) {
	if(ready){
	// Each of the four direction objects is checked. Leaving the "liny" rope collider allows
	// direction i again for whichever player owns this object.
	for(int i=0; i < 4; i++){
	if(gameObject.name ==  box.kierunekPlayer[i].name){
		if(kolizja.gameObject.name == "liny"){
		box.czyMoznaKierunek[i] = true;
			}
		}
		if(gameObject.name ==  box.kierunekPlayer2[i].name){
			if(kolizja.gameObject.name == "liny"){
		box.czyMoznaKierunek2[i] = true;
				}
			}
	}
	}
}
//pl2
void pl2HitToPl1(string animName, int hit){
	// While player 1 is doing a super punch or super power, the incoming hit is ignored entirely.
	if(box.actualAnim != "right_super_punch" && box.actualAnim != "left_super_punch" && box.actualAnim != "super_power1" && box.actualAnim != "super_power2" && box.actualAnim != "super_power3"){
			if(boxing.Master() == 0 || boxing.Master() == 1){
				gui.showSuperMoveBarRight();
				box.Send(110);
			}
		// The hit lands only on an unguarded player 1, and only while neither player has won.
		if(!box.pl1GuardState){
			if(box.winPlayer == false && box.winPlayer2 == false){
		// hit 1 is a face hit and picks sound 0; hit 2 is a body hit and picks sound 1.
		if(hit == 1){
		box.hit_s(0);
		}
		if(hit == 2){
		box.hit_s(1);
			}
		 box.MoveZeroPl1();
			ComboZero();
			// Above a left HP bar x scale of 0.06 the hit does ordinary damage; at or below it,
			// this becomes the knockout branch.
			if(gui.HpBarLeft.transform.localScale.x > 0.06f){
			if(boxing.Master() == 0 || boxing.Master() == 1){
				// The two conditions are opposites, so exactly one runs: 0.03 for attackers named
				// "Rus", "Ger" or "Eng", else 0.02.
				if(pl2 != "Rus" && pl2 != "Ger" && pl2 != "Eng"){
			gui.showHp("left",0.02f);
				}
				if(pl2 == "Rus" || pl2 == "Ger" || pl2 == "Eng"){
			gui.showHp("left",0.03f);
				}
			box.Send(21);}
			box.player.animation.Play(animName);
			box.actualAnim = animName;
			box.corEndPunch();}
		else{
			if(boxing.Master() == 0 || boxing.Master() == 1){
				if(pl2 != "Rus" && pl2 != "Ger" && pl2 != "Eng"){
			gui.showHp("left",0.02f);
				}
				if(pl2 == "Rus" || pl2 == "Ger" || pl2 == "Eng"){
			gui.showHp("left",0.03f);
				}
			box.Send(21);}
			// The knockout runs only when Master() is not 2. It sends 600, stops the game and
			// plays the losing animation. It also records the text "loosing" rather than the clip
			// name.
			if(boxing.Master() != 2){
			box.Send(600);
			boxing.gameStart = false;
			box.stopEndPunch2();
			box.player.animation.Play("loosing_right_body");
			box.actualAnim = "loosing";
			box.stopPlayer2HitCor();
			box.winPlayer2 = true;}
		}
			}
		}
	else if(box.pl1GuardState){
		ComboZero();
		pl1GuardMove();
	}
	}
}
//pl1
void pl1HitToPl2(string animName, int hit){
	if(box.actualAnim2 != "right_super_punch" && box.actualAnim2 != "left_super_punch" && box.actualAnim2 != "super_power1" && box.actualAnim2 != "super_power2" && box.actualAnim2 != "super_power3"){
			if(boxing.Master() == 0 || boxing.Master() == 1){
				gui.showSuperMoveBarLeft();
				box.Send(111);
			}
		if(!box.pl2GuardState){
			if(box.winPlayer == false && box.winPlayer2 == false){

			// The count goes up before the switch, so the 10th hit in a row unlocks the first
			// achievement. Each case fires only when the count exactly equals 10, 20, 30 or 40.
			ComboUp();
			int combo = gui.ComboCount;
			switch(combo){
				case 10:
					Debug.Log ("Combo simple");
					OpenFeint.UnlockAchievement (OpenfeintData.SIMPLE_COMBO);
					break;
				case 20:
					Debug.Log ("Combo fantastico");
					OpenFeint.UnlockAchievement (OpenfeintData.FANTASTIC_COMBO);
					break;
				case 30:
					Debug.Log ("Combo increible");
					OpenFeint.UnlockAchievement (OpenfeintData.INCREDIBLE_COMBO);
					break;
				case 40:
					Debug.Log ("Combo de telnovan");
					OpenFeint.UnlockAchievement (OpenfeintData.RIVERO_S_COMBO);
					break;
			}

		if(hit == 1){
		box.hit_s(0);
		}
		if(hit == 2){
		box.hit_s(1);
			}
		box.MoveZeroPl2();
			// The same 0.06 threshold decides between damage and knockout on the right bar.
			if(gui.HpBarRight.transform.localScale.x > 0.06f){
				if(boxing.Master() == 0 || boxing.Master() == 1){
					if(pl1 != "Rus" && pl1 != "Ger" && pl1 != "Eng"){
			gui.showHp("right",0.02f);
				}
				if(pl1 == "Rus" || pl1 == "Ger" || pl1 == "Eng"){
			gui.showHp("right",0.03f);
				}
			box.Send(20);}
			box.player2.animation.Play(animName);
			box.actualAnim2 = animName;
			box.corDmg();
			}else if(gui.HpBarRight.transform.localScale.x <= 0.06f){
				AdMobAndroid.hideBanner(false);
				AdMobAndroid.refreshAd();
				box.stopPlayer2HitCor();
				box.stopCorDmg();
				box.winPlayer = true;

				//Perfect round achievement
				if(box.isPerfectRound1 == true && box.isPerfectRound2 == true && box.numberRound == 2){
					Debug.Log ("Perfect en todos los round");
					OpenFeint.UnlockAchievement (OpenfeintData.THE_UNTOUCHABLE);

					if(box.useCombo == false){
						OpenFeint.UnlockAchievement (OpenfeintData.THE_CAMARGO_S_TECHNIQUE);
						Debug.Log ("La tecnica branevel");
					}
				}else if(box.isPerfectRound1 == true && box.numberRound == 1 || (box.isPerfectRound2 == true && box.numberRound == 2) || (box.isPerfectRound3 == true && box.numberRound == 3)){
					Debug.Log ("Perfect en algun round");
					OpenFeint.UnlockAchievement (OpenfeintData.HARMLESS);
				}

				if(box.numberRound == 2 || box.numberRound == 3){
					if(box.useOtherHit == false){
						Debug.Log ("Solo uso un puno");
						OpenFeint.UnlockAchievement (OpenfeintData.HAND_TIED);
					}

					// This holds when any one of the three rounds was not perfect.
					if(box.isPerfectRound1 == false || box.isPerfectRound2 == false || box.isPerfectRound3 == false){
						if(box.useCombo == false){
							OpenFeint.UnlockAchievement (OpenfeintData.NO_TECHNIQUES);
							Debug.Log ("No use combo");
						}
					}
				}

				// These finishing-move achievements are keyed on the animation player 1 is playing
				// at the moment of the knockout.
				if(box.useCombo == true){
					switch(box.actualAnim){
						case "super_power1":
							Debug.Log ("La ultima palabra");
							OpenFeint.UnlockAchievement (OpenfeintData.THE_LAST_WORD);
							break;
						case "super_power2":
							Debug.Log ("El ultimo respiro");
							OpenFeint.UnlockAchievement (OpenfeintData.THE_LAST_BREATH);
							break;
						case "super_power3":
							Debug.Log ("LA ultima vida");
							OpenFeint.UnlockAchievement (OpenfeintData.THE_LAST_LIFE);
							break;
						case "right_super_punch":
							Debug.Log ("Super punch derecho");
							OpenFeint.UnlockAchievement (OpenfeintData.RIGHT_SUPER_PUNCH);
							break;
						case "left_super_punch":
							Debug.Log ("Super punch izquierdo");
							OpenFeint.UnlockAchievement (OpenfeintData.LEFT_SUPER_PUNCH);
							break;
					}

				}
				boxing.gameStart = false;
				// Here Send(601) sits inside the Master check, unlike the 600 path, which is
				// skipped only when Master() is 2.
				if(boxing.Master() == 0 || boxing.Master() == 1){
					if(pl1 != "Rus" && pl1 != "Ger" && pl1 != "Eng"){
			gui.showHp("right",0.02f);
				}
				if(pl1 == "Rus" || pl1 == "Ger" || pl1 == "Eng"){
			gui.showHp("right",0.03f);
				}
				box.Send(20);
				box.Send(601);
			}
			// When Master() is 0, the losing clip follows the finishing punch: a jab picks a face
			// clip and a hook picks a body clip. For example, right_hook plays loosing_right_body.
			// Any other animation plays the plain "loosing" clip.
			if(boxing.Master() != 0){
			box.actualAnim2 = "loosing_right_body";
			box.player2.animation.Play("loosing_right_body");}
			if(boxing.Master() == 0){
				if(box.actualAnim == "left_jab"){
					box.actualAnim2 = "loosing_left_face";
					box.player2.animation.Play("loosing_left_face");
				}
				else if(box.actualAnim == "right_jab"){
					box.actualAnim2 = "loosing_right_face";
					box.player2.animation.Play("loosing_right_face");
				}
				else if(box.actualAnim == "left_hook"){
					box.actualAnim2 = "loosing_left_body";
					box.player2.animation.Play("loosing_left_body");
				}
				else if(box.actualAnim == "right_hook"){
					box.actualAnim2 = "loosing_right_body";
					box.player2.animation.Play("loosing_right_body");
				}else{
					box.player2.animation.Play("loosing");
					box.actualAnim2 = "loosing";
				}
			}
		}
		}
		}else if(box.pl2GuardState){
		pl2GuardMove();
		}
		}
}
void OnTriggerEnter(Collider kolizja) {
if(ready){
for(int i=0; i < 4; i++){
if(gameObject.name ==  box.kierunekPlayer[i].name){ 
if(kolizja.gameObject.name == "liny"){
box.czyMoznaKierunek[i] = false;
	}
	}
	if(gameObject.name ==  box.kierunekPlayer2[i].name){
	if(kolizja.gameObject.name == "liny"){
box.czyMoznaKierunek2[i] = false;
	}
	}
}
// Substring(0,3) throws for names shorter than three characters. This compares the other object's
// prefix against the three-character player name to skip player 1's own parts.
if(kolizja.gameObject.name.Substring(0,3) != box.pla1Name)
{
// If the two caps touch, player 2 is pushed back.
if(kolizja.gameObject.name == box.pla2Name + "Cap" && gameObject.name == box.pla1Name + "Cap"){
	box.player2MoveBack();
}
// Hand-on-hand contacts are ignored.
if(kolizja.gameObject.name != box.pla2Name + "LHand" && kolizja.gameObject.name != box.pla2Name + "RHand"){

// On the head, the left hand counts for left_jab and the right hand for right_jab. Super powers
// and either super punch count for both hands.
if(kolizja.gameObject.name == box.pla2Name + "Head"){
	if(gameObject.name == box.pla1Name + "LHand"){
		if(box.actualAnim == "left_jab" || box.actualAnim == "super_power1" || box.actualAnim == "super_power2" || box.actualAnim == "super_power3" || box.actualAnim == "left_super_punch" || box.actualAnim == "right_super_punch"){
		// The early return stops the player 2 section below from also handling this contact.
		pl1HitToPl2 ("dmg_face_to_left",1);
		box.Talk();
		box.dostal = true;
		return;
		}
	}
	if(gameObject.name == box.pla1Name + "RHand"){
		if(box.actualAnim == "right_jab" || box.actualAnim == "super_power1" || box.actualAnim == "super_power2" || box.actualAnim == "super_power3" || box.actualAnim == "left_super_punch" || box.actualAnim == "right_super_punch"){
		pl1HitToPl2("dmg_face_to_right",1);
		box.Talk();
		box.dostal = true;
		return;
		}
	}
}

// On the body, only the same-side hook or super punch counts, along with the super powers.
if(kolizja.gameObject.name == box.pla2Name + "Body"){
	if(gameObject.name == box.pla1Name + "LHand"){
		if(box.actualAnim == "left_hook" || box.actualAnim == "super_power1" || box.actualAnim == "super_power2" || box.actualAnim == "super_power3" || box.actualAnim == "left_super_punch"){
		pl1HitToPl2 ("dmg_body_to_left",2);
		box.Talk();
		box.dostal = true;
		return;
		}
	}
	if(gameObject.name == box.pla1Name + "RHand"){
		if(box.actualAnim == "right_hook" || box.actualAnim == "super_power1" || box.actualAnim == "super_power2" || box.actualAnim == "super_power3" || box.actualAnim == "right_super_punch"){
		pl1HitToPl2("dmg_body_to_right",2);
		box.dostal = true;
		box.Talk();
		return;
		}
	}
}
}

//pl2
}
		// This is player 2's attack check, reached only when no player 1 hit returned above.
		// Unlike player 1's hits, it does not call Talk or set dostal.
		if(kolizja.gameObject.name.Substring (0,3) != box.pla2Name)
		{
			if(gameObject.name != box.pla1Name + "LHand" && gameObject.name != box.pla1Name + "RHand"){

				if(kolizja.gameObject.name == box.pla1Name + "Head"){
					if(gameObject.name == box.pla2Name + "LHand"){
						if(box.actualAnim2 == "left_jab" || box.actualAnim2 == "super_power1" || box.actualAnim2 == "super_power2" || box.actualAnim2 == "super_power3" || box.actualAnim2 == "left_super_punch" || box.actualAnim2 == "right_super_punch"){
							pl2HitToPl1("dmg_face_to_left", 1);
							return;
						}
					}
					if(gameObject.name == box.pla2Name + "RHand"){
						if(box.actualAnim2 == "right_jab" || box.actualAnim2 == "super_power1" || box.actualAnim2 == "super_power2" || box.actualAnim2 == "super_power3" || box.actualAnim2 == "left_super_punch" || box.actualAnim2 == "right_super_punch"){
							pl2HitToPl1("dmg_face_to_right", 1);
							return;
						}
					}
				}
				
				if(kolizja.gameObject.name == box.pla1Name + "Body"){
					if(gameObject.name == box.pla2Name + "LHand"){
						if(box.actualAnim2 == "left_hook" || box.actualAnim2 == "super_power1" || box.actualAnim2 == "super_power2" || box.actualAnim2 == "super_power3" || box.actualAnim2 == "left_super_punch"){
							pl2HitToPl1("dmg_body_to_left", 2);
							return;
						}
					}
					if(gameObject.name == box.pla2Name + "RHand"){
						if(box.actualAnim2 == "right_hook" || box.actualAnim2 == "super_power1" || box.actualAnim2 == "super_power2" || box.actualAnim2 == "super_power3" || box.actualAnim2 == "right_super_punch"){
							pl2HitToPl1("dmg_body_to_right", 2);
							return;
						}
					}
				}
				
				
			}
	}
}
}
void hitt(){


}
void Update(){
	
}
}
