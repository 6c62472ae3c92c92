/*
 * Plays a timed, self-advancing scene. Start hides twenty-four of the twenty-five view objects so
 * only view1 shows. Invoke calls then chain one handler into the next: each hides the previous
 * view, shows the next one and toggles the shared background, play-view and sitting objects. After
 * view25, count goes from 0 to 1 and then to 2, which opens and closes a balloon burst driven by
 * Update. A final popup then plays the praise clip and shows the end canvas. Menu, restart and
 * next load scenes by build index.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class gamemanger : MonoBehaviour {
	public AudioSource titelsound;
	public GameObject view1;
	public GameObject view2;
	public GameObject view3;
	public GameObject view4;
	public GameObject view5;
	public GameObject view6;
	public GameObject view7;
	public GameObject view8;
	public GameObject view9;
	public GameObject view10;
	public GameObject view11;
	public GameObject view12;
	public GameObject view13;
	public GameObject view14;
	public GameObject view15;
	public GameObject view16;
	public GameObject view17;
	public GameObject view18;
	public GameObject view19;
	public GameObject view20;
	public GameObject view21;
	public GameObject view22;
	public GameObject view23;
	public GameObject view24;
	public GameObject view25;
	public GameObject camera;
	public GameObject maincamera;
	/// <summary>
	/// Must hold at least one prefab, since Random.Range(0, Length) with int bounds excludes Length
	/// and an empty array would throw on indexing.
	/// </summary>
	public GameObject[] balloons;
	/// <summary>
	/// Spawn positions: instatepointN drops a random balloon prefab at pointN.
	/// </summary>
	public GameObject point1,point2,point3,point4,point5;
	public AudioSource titelsoundmix;
	/// <summary>
	/// Phase of the balloon burst: 0 before it, 1 while Update keeps scheduling spawns (set by
	/// counter), 2 after counterstop. Update acts only on 1.
	/// </summary>
	public int count = 0;
	public GameObject maincanvas;
	/// <summary>
	/// background1 to background8 are swapped on and off in order across the view handlers.
	/// Background9 comes on from backgroundactive, and Background10 replaces it in view22active.
	/// </summary>
	public GameObject background1,background2,background3,background4,background5,background6,background7,background8, Background9,Background10;
	public AudioSource goodjob;
	public AudioSource clap;
	public GameObject partical;
	public AudioSource biredsound;
	public AudioSource btnsound;
	public GameObject insidesitting1;
	public GameObject insidesitting2;

	public GameObject playviewmain;
	public GameObject playview2;
	public GameObject playview0;


	public GameObject moregamecanvas;
	
	/// <summary>
	/// Runs once: the two Invoke calls start the title audio at 0.6 s and the view chain at 9.5 s,
	/// so view1 stays alone on screen until then.
	/// </summary>
	void Start () {
		// Keeps the screen from dimming during the long sequence.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		moregamecanvas = GameObject.FindWithTag("moregamecanvas");
		moregamecanvas.SetActive(false);
		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().hidebanner();
		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().requestinterstitial();
		insidesitting1.SetActive(false);
		insidesitting2.SetActive(false);
		playviewmain.SetActive(false);
		playview2.SetActive(false);
		playview0.SetActive(false);
		// A stored value other than 0 or 1 leaves the clip untouched, since neither branch runs.
		// The same two-branch check guards every clip in this class.
		if(PlayerPrefs.GetInt("sound") == 0){
			biredsound.Play ();
		}
		if(PlayerPrefs.GetInt("sound") == 1){
			biredsound.Pause();
		}
		Invoke("titelsounds", 0.6f);
		Invoke("view1active", 9.5f);
		view1.SetActive (true);
		view2.SetActive (false);
		view3.SetActive (false);
		view4.SetActive (false);
		view5.SetActive (false);
		view6.SetActive (false);
		view7.SetActive (false);
		view8.SetActive (false);
		view9.SetActive (false);
		view10.SetActive (false);
		view11.SetActive (false);
		view12.SetActive (false);
		view13.SetActive (false);
		view14.SetActive (false);
		view15.SetActive (false);
		view16.SetActive (false);
		view17.SetActive (false);
		view18.SetActive (false);
		view19.SetActive (false);
		view20.SetActive (false);
		view21.SetActive (false);
		view22.SetActive (false);
		view23.SetActive (false);
		view24.SetActive (false);
		view25.SetActive (false);
	}
	
	
	void Update () {
		if (Input.GetKeyDown(KeyCode.Escape))
		{Application.LoadLevel (1);
		}
		// Re-applied every frame, so a changed "sound" value takes effect on the button sound at
		// once.
		if(PlayerPrefs.GetInt("sound") == 0){
			btnsound.UnPause ();
		}
		if(PlayerPrefs.GetInt("sound") == 1){
			btnsound.Pause();
		}
		// While count is 1, each spawner is scheduled again every frame. When a spawner fires it
		// cancels all of its own pending calls, so each point yields about one balloon per delay;
		// for example, point1 spawns roughly every 1.3 s across the 8 s window. Calls queued in
		// the last frame still fire after count becomes 2.
		if (count == 1) {
				Invoke ("instatepoint1", 1.3f);
				Invoke ("instatepoint2", 1f);
				Invoke ("instatepoint3", 1.5f);
				Invoke ("instatepoint4", 2f);
				Invoke ("instatepoint5", 1.5f);
		
		}
	}
	/// <summary>
	/// Fires 0.6 s after Start and queues the mixed background track one second later, at 1.6 s.
	/// </summary>
	public void titelsounds (){
		if(PlayerPrefs.GetInt("sound") == 0){
			titelsound.Play ();
		}
		if(PlayerPrefs.GetInt("sound") == 1){
			titelsound.Pause ();
		}
		Invoke ("bgsound", 1f);
	}
	/// <summary>
	/// Head of the chain, 9.5 s after Start: swaps the main camera for the other one. Each handler
	/// below schedules the next by method name, so renaming a handler breaks the sequence at that
	/// point.
	/// </summary>
	public void view1active(){
		maincamera.SetActive (false);
		camera.SetActive (true);
		insidesitting1.SetActive (true);
		Invoke ("view2active", 2f);
	}
	/// <summary>
	/// insidesitting1 and insidesitting2 alternate across view1 to view3.
	/// </summary>
	public void view2active (){
		view1.SetActive (false);
		view2.SetActive (true);
		insidesitting1.SetActive (false);
		insidesitting2.SetActive (true);
		Invoke ("view3active", 2f);
	}
	public void view3active (){
		view2.SetActive (false);
		view3.SetActive (true);
		insidesitting1.SetActive (true);
		insidesitting2.SetActive (false);
		Invoke ("view4active", 2f);
	}
	public void view4active (){
		view3.SetActive (false);
		view4.SetActive (true);
		Invoke ("view5active", 4.5f);
	}
	public void view5active(){
		view4.SetActive (false);
		view5.SetActive (true);
		insidesitting1.SetActive (false);
		playviewmain.SetActive (true);
		background1.SetActive (true);
		Invoke ("view6active", 3.5f);
	}
	public void view6active(){  
		playviewmain.SetActive (false);
		view5.SetActive (false);
		view6.SetActive (true);
		Invoke ("view7active", 1f);
	}
	/// <summary>
	/// Goes straight to view9active after 4.5 s. view9active hides both view7 and view8, so it
	/// leaves a clean state whichever of the two was showing.
	/// </summary>
	public void view7active (){
		view6.SetActive (false);
		view7.SetActive (true);
		background1.SetActive (false);
		background2.SetActive (true);
		Invoke ("view9active", 4.5f);
	}
	public void view8active(){
		playview2.SetActive (true);
		view7.SetActive (false);
		view8.SetActive (true);
		Invoke ("view9active", 2.5f);
	}
	public void view9active(){
		playview2.SetActive (false);
		playviewmain.SetActive (true);
		view7.SetActive (false);
		view8.SetActive (false);
		view9.SetActive (true);
		background2.SetActive (false);
		background3.SetActive (true);
		Invoke ("view10active", 4f);
	}
	public void view10active(){  
		playviewmain.SetActive (false);
		view9.SetActive (false);
		view10.SetActive (true);
		background3.SetActive (false);
		background4.SetActive (true);
		Invoke ("view11active", 3f);
	}
	public void view11active(){ 
		playviewmain.SetActive (true);
		view10.SetActive (false);
		view11.SetActive (true);
		Invoke ("view12active", 2.5f);
	}
	public void view12active(){  
		background4.SetActive (false);
		view11.SetActive (false);
		view12.SetActive (true);
		Invoke ("view13active", 8.5f);
	}
	/// <summary>
	/// Goes on to view15active, which likewise hides both view13 and view14.
	/// </summary>
	public void view13active(){  
		playviewmain.SetActive (false);
		playview2.SetActive (true);
		background5.SetActive (true);
		view12.SetActive (false);
		view13.SetActive (true);
		Invoke ("view15active", 2.5f);
	}
	public void view14active(){
		playviewmain.SetActive (true);
		playview2.SetActive (false);
		view13.SetActive (false);
		view14.SetActive (true);
		Invoke ("view15active", 0.5f);
	}
	public void view15active(){
		view13.SetActive (false);
		view14.SetActive (false);
		view15.SetActive (true);
		Invoke ("view16active", 2.5f);
	}
	public void view16active(){  
		playviewmain.SetActive (false);
		playview2.SetActive (false);
		background5.SetActive (false);
		background6.SetActive (true);
		view15.SetActive (false);
		view16.SetActive (true);
		Invoke ("view17active", 4.5f);
	}
	public void view17active(){
		playview0.SetActive (true);
		background6.SetActive (false);
		background7.SetActive (true);
		view16.SetActive (false);
		view17.SetActive (true);
		Invoke ("view18active", 1.5f);
	}
	public void view18active(){ 
		playview0.SetActive (false);
		playviewmain.SetActive (true);
		view17.SetActive (false);
		view18.SetActive (true);
		Invoke ("view19active", 3.5f);
	}
	public void view19active(){  
		playviewmain.SetActive (false);
		background7.SetActive (false);
		background8.SetActive (true);
		view18.SetActive (false);
		view19.SetActive (true);
		Invoke ("view20active", 4f);
	}
	/// <summary>
	/// Two timers run from here: backgroundactive turns on Background9 at 10 s, one second before
	/// view21active at 11 s. view22active later swaps Background9 for Background10.
	/// </summary>
	public void view20active(){  
		playview2.SetActive (true);
		background8.SetActive (false);
		view19.SetActive (false);
		view20.SetActive (true);
		Invoke ("view21active", 11f);
		Invoke ("backgroundactive",10f);
	}
	public void view21active(){  
		playview2.SetActive (false);
		playviewmain.SetActive (true);
		view20.SetActive (false);
		view21.SetActive (true);
		Invoke ("view22active", 3f);
	}
	public void view22active(){
		playviewmain.SetActive (false);
		Background9.SetActive (false);
		Background10.SetActive (true);
		view21.SetActive (false);
		view22.SetActive (true);
		Invoke ("view23active", 3f);
	}
	public void view23active(){
		playview2.SetActive (true);
		view22.SetActive (false);
		view23.SetActive (true);
		Invoke ("view24active", 2f);
	}
	/// <summary>
	/// Starts the clap. view25active pauses it ten seconds later, whatever the sound setting.
	/// </summary>
	public void view24active(){  
		if(PlayerPrefs.GetInt("sound") == 0){
			clap.Play ();
		}
		if(PlayerPrefs.GetInt("sound") == 1){
			clap.Pause ();
		}
		Background10.SetActive (false);
		view23.SetActive (false);
		view24.SetActive (true);
		Invoke ("view25active", 10f);
	}
	/// <summary>
	/// Last view. Two seconds later, counter opens the balloon window.
	/// </summary>
	public void view25active(){  
		playview2.SetActive (false);
		insidesitting1.SetActive(true);
		clap.Pause ();
		view24.SetActive (false);
		view25.SetActive (true);
		Invoke ("counter", 2f);
	}
	/// <summary>
	/// Sets count to 1 for 8 s; counterstop then sets it to 2 and, 5 s after that, calls
	/// goodjobpopup. The popup therefore appears 2 + 8 + 5 = 15 s after view25active.
	/// </summary>
	public void counter(){
		count = 1;
		Invoke ("counterstop", 8f);
	}
	public void counterstop(){
		count = 2;
		Invoke ("goodjobpopup", 5f);
	}
	public void goodjobpopup(){
		if(PlayerPrefs.GetInt("sound") == 0){
			goodjob.Play ();
		}
		if(PlayerPrefs.GetInt("sound") == 1){
			goodjob.Pause();
		}
		partical.SetActive (true);
		maincanvas.SetActive (true);
	}
	public void menu(){
		Application.LoadLevel (1);
	}
	public void restart(){
		Application.LoadLevel (3);
	}
	/// <summary>
	/// Shows the interstitial requested in Start, then loads scene 4.
	/// </summary>
	public void next(){
		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showinterstitial();
		Application.LoadLevel (4);
	}

	/// <summary>
	/// Hides the more-games canvas when "notadsload" is 1 and shows it for any other value,
	/// including the unset default of 0.
	/// </summary>
	public void moregames(){
		if(PlayerPrefs.GetInt("notadsload") == 1){
			moregamecanvas.SetActive(false);
		}else{moregamecanvas.SetActive(true);}
	}

	public void bgsound (){
		if(PlayerPrefs.GetInt("sound") == 0){
			titelsoundmix.Play ();
		}
		if(PlayerPrefs.GetInt("sound") == 1){
			titelsoundmix.Pause ();
		}
	}

	/// <summary>
	/// CancelInvoke by name drops every pending call to this method, which turns Update's per-frame
	/// scheduling into one spawn per delay period. Balloons spawn with no rotation.
	/// </summary>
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
	public void backgroundactive(){
		Background9.SetActive (true);
	}


}
