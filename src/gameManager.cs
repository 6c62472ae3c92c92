/*
 * Runs one round of a card-matching game. It deals four pairs of values onto randomly chosen
 * cards, checks for two face-up cards after each mouse release, and compares them. When all four
 * pairs are found, counter and then counterstop spawn balloons and add one to a round count stored
 * under the PlayerPrefs key "countapp". Before the fourth round the scene at index 9 is reloaded;
 * after it a good-job popup appears. The "sound" preference decides whether each clip plays or
 * pauses.
 */
using UnityEngine;
using System.Collections.Generic;
using GoogleMobileAds.Api;
using UnityEngine.UI;

public class gameManager : MonoBehaviour {

	public Sprite[] cardFace;
	public Sprite cardBack;
	public GameObject[] cards;

	public GameObject welldone;

	private bool _init;

	public AudioSource[] vocals;
	public AudioSource welldonesound;
	public AudioSource tryagain;
	public AudioSource particalsound;
	public AudioSource cardclick;
	public AudioSource btnclick;


	public	GameObject goodjobpopup;
	public 	GameObject[] balloons;

	public GameObject point1;
	public 	GameObject point2;
	public 	GameObject point3;
	public 	GameObject point4;
	public 	GameObject point5;

	public	int count;
	public GameObject objectcard;
	public AudioSource goodjob;
	public int countapplication;

	public GameObject moregamecanvas;

	/// <summary>
	/// Pairs still unfound. It starts at 4 to match the four values that initializeCards deals, and
	/// reaching 0 ends the round.
	/// </summary>
	int _matches = 4;

	void Start () {
		moregamecanvas=GameObject.FindWithTag("moregamecanvas");
		moregamecanvas.SetActive(false);
		//create&load interstitial ad
		GameObject.FindWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript> ().requestinterstitial ();
		countapplication=PlayerPrefs.GetInt ("countapp");
			for (int i = 0; i < cards.Length; i++) {
				cards[i].GetComponent<Button> ().enabled = false;
			}
		// Card buttons are disabled above and are turned back on by intertrue after two seconds,
		// so clicks during that delay do nothing.
		Invoke ("intertrue", 2);
	}

	void Update () {
		if (Input.GetKeyDown (KeyCode.Escape)) {
			PlayerPrefs.DeleteKey ("countapp");
			Application.LoadLevel (1);
		}
		// count is 1 only between counter and counterstop, which is eight seconds. During that
		// time every frame queues five more spawn calls. Each instatepoint method cancels its
		// other queued copies when it runs, so each point spawns about one balloon per delay
		// interval instead of one per frame.
		if (count == 1) {
			Invoke ("instatepoint1",1.3f);
			Invoke ("instatepoint2",1.0f);
			Invoke ("instatepoint3",1.5f);
			Invoke ("instatepoint4",2.0f);
			Invoke ("instatepoint5",1.5f);
		}
			// Sound setting: 0 unpauses, 1 pauses; any other value does neither.
			if (PlayerPrefs.GetInt ("sound") == 0) {
				btnclick.UnPause ();
				cardclick.UnPause ();
			}
			if (PlayerPrefs.GetInt ("sound") == 1) {
				btnclick.Pause ();
				cardclick.Pause ();
			}

		if (!_init) {
			initializeCards ();		
		}

		if (Input.GetMouseButtonUp (0)) {
			checkCards ();

		}
	}

	void initializeCards () {
				
		// The outer loop runs twice and the inner loop assigns values 1 to 4, so eight cards get
		// values, two of each. If fewer than eight cards are uninitialized, the search loop below
		// can never end.
		for (int i = 0; i < 2; i++) {
			for (int j = 1; j < 5; j++) {
				bool free = false;
				int rand = 0;

				// Keeps drawing random indices until it finds a card that has not yet been given a
				// value.
				while (!free) {
					rand = Random.Range (0, cards.Length);
					free = !cards [rand].GetComponent<cardScript> ().initialized;
				}

				cards [rand].GetComponent<cardScript> ().cardValue = j;
				cards [rand].GetComponent<cardScript> ().initialized = true;
			}
		}
		foreach (GameObject c in cards) {
			c.GetComponent<cardScript> ().setupGraphics ();
		}

		//done
		if (!_init) {
			_init = true;
		}
	}
	public Sprite getCardBack () {
		return cardBack;
	}
	/// <summary>
	/// Card values are 1-based, so value 1 maps to cardFace[0].
	/// </summary>
	public Sprite getCardFace (int i) {
		return cardFace [i - 1];
		}
	void checkCards () {
		List<int> faceUp = new List<int> ();
		for (int i = 0; i < cards.Length; i++) {
			if (cards [i].GetComponent<cardScript> ().state == 1) {
				faceUp.Add (i);
			}
		}

		// A comparison runs only when exactly two cards are in state 1. Cards already matched have
		// state 2, so they are not counted.
		if (faceUp.Count == 2) {
			cardComparison (faceUp);
		}
	}

	void cardComparison (List<int> faceUp) {
		
		cardScript.DO_NOT = true;
		int state = 0;
		if (cards [faceUp [0]].GetComponent<cardScript> ().cardValue == cards [faceUp [1]].GetComponent<cardScript> ().cardValue) {
			
			if (PlayerPrefs.GetInt ("sound") == 0) {
				vocals[Random.Range(0,vocals.Length)].Play ();
			}
			if (PlayerPrefs.GetInt ("sound") == 1) {
				for (int i = 0; i < vocals.Length; i++) {
					vocals[i].Pause();
				}
			}
			state = 2;
			_matches--;

			if (_matches == 0) {

				if (PlayerPrefs.GetInt ("sound") == 0) {
					welldonesound.Play ();
					particalsound.Play ();
				}
				if (PlayerPrefs.GetInt ("sound") == 1) {
					welldonesound.Pause ();
					particalsound.Pause ();
				}
				Invoke ("counter", 2);
			}
		} else {
			if (PlayerPrefs.GetInt ("sound") == 0) {
				tryagain.Play ();
			}
			if (PlayerPrefs.GetInt ("sound") == 1) {
				tryagain.Pause ();
			}
		}

		// Both cards get state 2 on a match or 0 on a mismatch, and falseCheck is then called on
		// each.
		for (int i = 0; i < faceUp.Count; i++) {

			cards[faceUp[i]].GetComponent<cardScript>().state = state;
			cards[faceUp[i]].GetComponent<cardScript>().falseCheck();
		}
	}

	public void moregames() {

		//show ui on load data
		if (PlayerPrefs.GetInt ("notadsload")==1) {
			moregamecanvas.SetActive (false);

		} else {
			moregamecanvas.SetActive (true);
		}


	}
	public void back () {
		PlayerPrefs.DeleteKey ("countapp");
		Application.LoadLevel (1);
	}

	public void instatepoint1() {
		Instantiate (balloons [Random.Range (0, balloons.Length)], point1.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint1");
	}
	public void instatepoint2() {
		Instantiate (balloons [Random.Range (0, balloons.Length)], point2.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint2");
	}
	public void instatepoint3() {
		Instantiate (balloons [Random.Range (0, balloons.Length)], point3.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint3");
	}
	public void instatepoint4() {
		Instantiate (balloons [Random.Range (0, balloons.Length)], point4.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint4");
	}
	public void instatepoint5() {
		Instantiate (balloons [Random.Range (0, balloons.Length)], point5.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint5");
	}

	public void counter()
	{
		objectcard.SetActive (false);
		count = 1;
		Invoke ("counterstop",8.0f);
	} 
	public void counterstop()
	{
		// Worked example: a stored count of 2 becomes 3, which is below 4, so the scene reloads. A
		// stored count of 3 becomes 4, so the popup appears five seconds later and the key is
		// deleted.
		countapplication = countapplication + 1;
		Debug.Log (countapplication);
		PlayerPrefs.SetInt ("countapp",countapplication);
		if(PlayerPrefs.GetInt ("countapp") < 4)
		{
			Application.LoadLevel (9);
			count = 2;
		} else {
			count = 2;
			Invoke ("goodjobpopups",5);
		}
	}
	public void goodjobpopups() {
		if (PlayerPrefs.GetInt("sound")==0) {
			goodjob.Play ();
		}
		if (PlayerPrefs.GetInt("sound")==1) {
			goodjob.Pause ();
		}

		goodjobpopup.SetActive (true);
		// Deleting the key makes the next round read 0 again. Escape and back clear it the same
		// way.
		PlayerPrefs.DeleteKey ("countapp");
	}

	public void restart() {
		Application.LoadLevel (9);
	}
	public void menu() {
		Application.LoadLevel (1);
	}

	public void nextbtn() {
		//show interstitial ad
		GameObject.FindWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript> ().showinterstitial ();
		Application.LoadLevel (1);
	}

	public void intertrue() {
		for (int i = 0; i < cards.Length; i++) {
			cards [i].GetComponent<Button> ().enabled = true;
		}
	}
}
