/*
 * Runs a balloon round that shows one of five strips from a stored rotation and tracks five
 * sliders read from stored keys. Start counts runs in "countapp": runs one to five show a strip,
 * and the sixth plays the praise clip, shows the next button and clears the count. Every frame,
 * Update keeps balloons spawning at five points and mirrors the "baby", "sis", "bro", "mom" and
 * "dad" values onto the sliders. It loads scene 6 once any slider reaches 100 while "counter" is
 * at most 3, and plays a one-shot vocal when "vocal" is 1.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gamemangerballoon : MonoBehaviour {
	public GameObject[] balloons;
	public GameObject point1,point2,point3,point4,point5;
	public GameObject[] strip;
	public GameObject blackimg;

	/// <summary>
	/// One panel per strip index. slid shows only the panel matching "activeobject".
	/// </summary>
	public GameObject[] slider;
	public int slidernumber;
	/// <summary>
	/// Indexed 0 to 4 in the key order baby, sis, bro, mom, dad.
	/// </summary>
	public Slider[] siders;

	/// <summary>
	/// Indexed like strip: stripactive plays the clip for the chosen strip.
	/// </summary>
	public AudioSource[] sounds;
	public AudioSource[] vocals;
	public AudioSource btnclick;
	public int conter;
	public GameObject nextbtn;
	public AudioSource goodjob;


	public GameObject moregamecanvas;
	public int item;
	public int countapp;

	void Start () {
		moregamecanvas = GameObject.FindWithTag("moregamecanvas");
		moregamecanvas.SetActive(false);
		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().requestinterstitial();
		// A missing key reads as 0, so the first run stores 1. Runs 1 to 5 show a strip; run 6
		// deletes the key, so run 7 starts again at 1.
		countapp = PlayerPrefs.GetInt("countapp");
		countapp = countapp + 1;
		PlayerPrefs.SetInt("countapp",countapp);
		
		if(countapp < 6){
		stripactive ();
		}else{
			if(PlayerPrefs.GetInt("sound") == 0){
				goodjob.Play();
			}
			if(PlayerPrefs.GetInt("sound") == 1){
				goodjob.Pause();
			}
			nextbtn.SetActive(true);

			PlayerPrefs.DeleteKey("countapp");

		}

		// Clears the slider keys and "counter" after stripactive has used them, so each round
		// starts with empty sliders.
		PlayerPrefs.DeleteKey("baby");
		PlayerPrefs.DeleteKey("sis");
		PlayerPrefs.DeleteKey("bro");
		PlayerPrefs.DeleteKey("mom");
		PlayerPrefs.DeleteKey("dad");
		PlayerPrefs.DeleteKey("counter");
	}
	
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape)){
			Application.LoadLevel (1);
			PlayerPrefs.DeleteKey("counter");
		}
		// A stored "counter" above 3 plays the praise clip once, because the key is deleted
		// straight after and then reads 0.
		if(PlayerPrefs.GetInt("counter") > 3){
			if(PlayerPrefs.GetInt("sound") == 0){
				goodjob.Play();
			}
			if(PlayerPrefs.GetInt("sound") == 1){
				goodjob.Pause();
			}
			PlayerPrefs.DeleteKey("counter");
		}
		if(PlayerPrefs.GetInt("sound") == 0){
			btnclick.UnPause();
		}
		if(PlayerPrefs.GetInt("sound") == 1){
			btnclick.Pause();
		}
		// Same per-frame rescheduling as the first scene; the spawners cancel their own pending
		// calls. slid has no such cancel, so after the first 4 s it runs every frame.
		Invoke ("instatepoint1", 2f);
		Invoke ("instatepoint2", 3f);
		Invoke ("instatepoint3", 2.5f);
		Invoke ("instatepoint4", 4f);
		Invoke ("instatepoint5", 2.5f);

		Invoke("slid",4f);

		siders [0].value = PlayerPrefs.GetInt ("baby");
		siders [1].value = PlayerPrefs.GetInt ("sis");
		siders [2].value = PlayerPrefs.GetInt ("bro");
		siders [3].value = PlayerPrefs.GetInt ("mom");
		siders [4].value = PlayerPrefs.GetInt ("dad");

		if(PlayerPrefs.GetInt("counter") <= 3){
			// Exact comparison, so a slider must hold exactly 100.
			if (siders [0].value == 100 || siders [1].value == 100 || siders [2].value == 100 || siders [3].value == 100 || siders [4].value == 100) {
				Application.LoadLevel (6);
			}
		}

		// One-shot: the flag is reset to 0 after playing one random vocal or stopping them all.
		if(PlayerPrefs.GetInt("vocal") == 1){
			if(PlayerPrefs.GetInt("sound") == 0){
				vocals[Random.Range(0,vocals.Length)].Play();
			}
			if(PlayerPrefs.GetInt("sound") == 1){
				for(int i = 0; i < vocals.Length;i++){
					vocals[i].Stop();
				}
			}
			PlayerPrefs.SetInt("vocal",0);
		}


	}
	public void instatepoint1(){  
		Instantiate (balloons[Random.Range(0,balloons.Length)],point1.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint1");
	}
	public void instatepoint2(){  
		
		Instantiate (balloons[Random.Range(0,balloons.Length)],point2.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint2");
	}
	public void instatepoint3(){  
		Instantiate (balloons[Random.Range(0,balloons.Length)],point3.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint3");
	}
	public void instatepoint4(){  
		Instantiate (balloons[Random.Range(0,balloons.Length)],point4.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint4");
	}
	public void instatepoint5(){ 
		
		Instantiate (balloons[Random.Range(0,balloons.Length)],point5.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint5");
	}

	/// <summary>
	/// Advances the rotation: reads "activeobject", adds one and wraps past 4 to 0 (for example, 4
	/// becomes 5, which becomes 0). The result is stored for slid to read. With no stored value,
	/// the first pick is 1.
	/// </summary>
	public void stripactive(){

		conter = PlayerPrefs.GetInt("counter");
		conter = conter + 1;
		PlayerPrefs.SetInt("counter",conter);
		if(PlayerPrefs.GetInt("counter") == 0){
			item = Random.Range(0,5);
		}else{
			item = PlayerPrefs.GetInt("activeobject");
			item = item + 1;
			
			if(item > 4){
				item = PlayerPrefs.GetInt("activeobject");
				item = item - item;
				PlayerPrefs.SetInt ("activeobject",item);
			}

		}

		PlayerPrefs.SetInt("activeobject",item);
		strip[item].SetActive (true);
		if(PlayerPrefs.GetInt("sound") == 0){
		sounds [item].Play();
		}
		if(PlayerPrefs.GetInt("sound") == 1){
			sounds [item].Stop();
		}
		// blackimg stays up for 3.5 s after the strip appears.
		Invoke ("blackscreen", 3.5f);

	}

	public void blackscreen(){
		blackimg.SetActive (false);
	}



	public void moregames(){
		if(PlayerPrefs.GetInt("notadsload") == 1){
			moregamecanvas.SetActive(false);
		}else{moregamecanvas.SetActive(true);}
	}

	public void back(){
		PlayerPrefs.DeleteKey("counter");
		Application.LoadLevel (1);
	}
	/// <summary>
	/// slidernumber must be a valid index into slider; stripactive keeps it within 0 to 4.
	/// </summary>
	public void slid (){
		slidernumber = PlayerPrefs.GetInt ("activeobject");
			for(int k = 0; k < slider.Length;k++){
				slider[k].SetActive(false);
			}
		slider [slidernumber].SetActive (true);
	}
	public void next (){
		Application.LoadLevel (7);
	}
	public void restart(){
		Application.LoadLevel (6);
	}
	public void menu (){
		Application.LoadLevel (1);
	}

	/// <summary>
	/// Shows the interstitial requested in Start, then loads scene 7.
	/// </summary>
	public void nextbtn1(){
		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showinterstitial();
		Application.LoadLevel (7);
	}
}
