using UnityEngine;
using System.Collections;

/// <summary>
/// The fight: who fights whom, each fighter's state that bokser reads and sets, the hit sounds, and
/// the coroutines that put a fighter back to idle when a hit's animation is over.
/// </summary>
public class boxing : MonoBehaviour {
	/// <summary>
	/// The fighters' three-letter prefixes by the numbers Buttons gives; each fighter's objects are
	/// named with its prefix.
	/// </summary>
	private static string[] prefixes = {"Mex","Jap","Ger","Eng","Ame","Afr","Bra","Fre","Ita","Phi","Rus"};
	private static string[] kierunki = {"Front","Back","Left","Right"};
	private static int master;
	public static bool gameStart;
	public string pla1Name;
	public string pla2Name;
	public GameObject player;
	public GameObject player2;
	public GameObject[] kierunekPlayer = new GameObject[4];
	public GameObject[] kierunekPlayer2 = new GameObject[4];
	public bool[] czyMoznaKierunek = {true,true,true,true};
	public bool[] czyMoznaKierunek2 = {true,true,true,true};
	public string actualAnim = "idle";
	public string actualAnim2 = "idle";
	public bool pl1GuardState;
	public bool pl2GuardState;
	public bool winPlayer;
	public bool winPlayer2;
	public bool dostal;
	public bool useCombo;
	public bool useOtherHit;
	public int numberRound = 1;
	/// <summary>
	/// Each stays true until player 1 loses HP in that round.
	/// </summary>
	public bool isPerfectRound1 = true;
	public bool isPerfectRound2 = true;
	public bool isPerfectRound3 = true;
	/// <summary>
	/// How long a hit's animation lasts before the fighter is idle again.
	/// </summary>
	public float dmgTime = 0.5f;
	private AudioClip[] hitSounds = new AudioClip[3];
	private AudioClip talkSound;
	
	/// <summary>
	/// 0 story, 1 quick play, 2 the networked peer.
	/// </summary>
	public static int Master(){
		return master;
	}
	
	public static void Master(int value){
		master = value;
	}
	
	public static void pause(bool paused){
		AudioListener.pause = paused;
	}
	
	void Awake () {
		pla1Name = prefixes[boxMenu.playerNum()];
		pla2Name = prefixes[boxMenu.OpponentNum()];
	}
	
	void Start () {
		player = GameObject.Find(pla1Name);
		player2 = GameObject.Find(pla2Name);
		for(int i=0; i < 4; i++){
			kierunekPlayer[i] = GameObject.Find(pla1Name + kierunki[i]);
			kierunekPlayer2[i] = GameObject.Find(pla2Name + kierunki[i]);
		}
		// 0 face, 1 body, 2 blocked.
		for(int i=0; i < 3; i++){
			hitSounds[i] = Resources.Load("sounds/Box/hit" + i) as AudioClip;
		}
		talkSound = Resources.Load("sounds/Box/talk") as AudioClip;
		player.animation.Play("idle");
		player2.animation.Play("idle");
		gameStart = true;
	}
	
	public void hit_s(int i){
		audio.PlayOneShot(hitSounds[i]);
	}
	
	public void Talk(){
		audio.PlayOneShot(talkSound);
	}
	
	/// <summary>
	/// The code is meant for the networked peer (Master 2), which this game has no way to join, so
	/// it is logged.
	/// </summary>
	public void Send(int code){
		Debug.Log("Send " + code);
	}
	
	public void corDmg(){
		StopCoroutine("dmg");
		StartCoroutine("dmg");
	}
	
	public void stopCorDmg(){
		StopCoroutine("dmg");
	}
	
	IEnumerator dmg(){
		yield return new WaitForSeconds(dmgTime);
		player2.animation.Play("idle");
		actualAnim2 = "idle";
	}
	
	public void corEndPunch(){
		StopCoroutine("endPunch");
		StartCoroutine("endPunch");
	}
	
	public void stopEndPunch2(){
		StopCoroutine("endPunch");
	}
	
	IEnumerator endPunch(){
		yield return new WaitForSeconds(dmgTime);
		player.animation.Play("idle");
		actualAnim = "idle";
	}
	
	public void stopPlayer2HitCor(){
		player2.animation.Stop();
		actualAnim2 = "idle";
	}
	
	public void stopPl2Guard(){
		player2.animation.Play("idle");
		actualAnim2 = "idle";
	}
	
	public void MoveZeroPl1(){
		player.animation.Stop();
	}
	
	public void MoveZeroPl2(){
		player2.animation.Stop();
	}
	
	/// <summary>
	/// One step away from player 1.
	/// </summary>
	public void player2MoveBack(){
		Vector3 away = player2.transform.position - player.transform.position;
		player2.transform.position = player2.transform.position + away.normalized * 0.5f;
	}
}
