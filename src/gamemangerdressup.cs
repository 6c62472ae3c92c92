/*
 * Runs a five-member dress-up scene in which outfit choices pass through PlayerPrefs. The select
 * methods store an index under "Number" to "Number4", and Update reads those keys back every frame
 * to show the matching outfit object for each member. Start clears the keys, so every member
 * begins on outfit 0. The one to five methods and click decide which member is shown and animated,
 * and Update also applies the "sound" setting to the looping audio. Once every member holds a
 * non-zero outfit, Update hides the main canvas and starts a timed chain of Invoke calls that
 * releases balloons and ends with a good-job popup.
 */
using UnityEngine;
using UnityEngine.UI;

public class gamemangerdressup : MonoBehaviour {

	/// <summary>
	/// Only family[item] stays active, because Update hides the rest every frame. item starts at 0
	/// and is set only by click.
	/// </summary>
	public GameObject[] family;
	int item ;
	
	/// <summary>
	/// Each clothof array holds one object per outfit, and the stored index picks the element, so a
	/// stored value must be below that array's length. The int after each array caches the value
	/// Update last read from PlayerPrefs.
	/// </summary>
	public GameObject[] clothofbaby;
	int babyc;
	
	public GameObject[] clothofsis;
	int sisc;

	public GameObject[] clothofbro;
    int broc;
	
	public GameObject[] clothofmom;
    int momc;
	
	public GameObject[] clothofdad;
    int dadc;

	/// <summary>
	/// One Animator per member, indexed like buttons. Each of one to five sets "move" false on its
	/// own index and true on the other four.
	/// </summary>
	public Animator[] familys;
	public GameObject[] buttons;

	public GameObject donebutton;

	public AudioSource[] sounds;

	public GameObject paritcal;
	public GameObject particalpoint;
	public GameObject canvas;
	public GameObject screenshotcanvas;
	public AudioSource [] vocals;
	public GameObject fullpartical;

	public GameObject goodjobpopup;

	public GameObject[] balloons;
	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;
	/// <summary>
	/// Ending phase: 0 before the ending, 1 during the balloon window opened by counter, and 2
	/// after counterstop.
	/// </summary>
	public int count;
	public AudioSource goodjob;

	public GameObject [] scorrel;
	public GameObject moregamecanvas;


	
	// Use this for initialization
    void Start () {

		// The canvas is found by tag, not assigned in the Inspector, and stays hidden until
		// moregames decides to show it.
		moregamecanvas=GameObject.FindWithTag("moregamecanvas");

		moregamecanvas.SetActive(false);

		// Asks the object tagged "ads" to request an interstitial. nextbtn1 later asks the same
		// object to show one.
		GameObject.FindWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript>().requestinterstitial ();


		// After the keys are deleted, GetInt returns 0 for each. Update therefore starts every
		// member on outfit 0, and the ending check stays false until all five are chosen again.
		PlayerPrefs.DeleteKey ("Number");
		PlayerPrefs.DeleteKey ("Number1");
		PlayerPrefs.DeleteKey ("Number2");
		PlayerPrefs.DeleteKey ("Number3");
		PlayerPrefs.DeleteKey ("Number4");


		// Sets the same animator state as one(), except that buttons 1 to 4 keep whatever state
		// the scene gave them.
		familys [0].SetBool ("move", false);
		familys [1].SetBool ("move", true);
		familys [2].SetBool ("move", true);
		familys [3].SetBool ("move", true);
		familys [4].SetBool ("move", true);
		buttons [0].SetActive (false);


		scorrel[0].GetComponent<Animator> ().Play("Scrollcloths");

		scorrel[1].GetComponent<Animator> ().Play("Scrollcloths");

		scorrel[2].GetComponent<Animator> ().Play("Scrollcloths");

		scorrel[3].GetComponent<Animator> ().Play("Scrollcloths");

		scorrel[4].GetComponent<Animator> ().Play("Scrollcloths");
		
	}
	
	// Update is called once per frame
    void Update () {
		
		if(Input.GetKeyDown(KeyCode.Escape)) {
			Application.LoadLevel(1);
		}

		// While count is 1, this runs every frame and queues fresh Invokes. Each instatepoint
		// method cancels its own queued copies after it spawns, so each point releases about one
		// balloon per its delay (1.0 to 2.0 seconds) during the 8-second window. At most one more
		// per point fires from calls still queued when count turns 2.
		if(count==1)
		{

	
			Invoke ("instatepoint1",1.3f);
	
			Invoke ("instatepoint2",1.0f);
		
			Invoke ("instatepoint3",1.5f);
	
			Invoke ("instatepoint4",2.0f);
	
			Invoke ("instatepoint5",1.5f);

		}

		// Values other than 0 and 1 leave the sounds as they are. The check runs every frame, so a
		// change to "sound" takes effect on the next frame.
		if(PlayerPrefs.GetInt("sound")==0)
		{

			for(int i=0;i<sounds.Length;i++)
			{
				sounds[i].UnPause();

			}
		
		}

		if(PlayerPrefs.GetInt("sound")==1)
		{
			for(int i=0;i<sounds.Length;i++)
			{
				
				sounds[i].Pause();
				
			}
			
		}

		// This reads the choice fields before this frame reloads them below, so it sees the
		// previous frame's values. All five must be non-zero, meaning every member has picked an
		// outfit other than index 0. The canvas hides here, so the ending is queued once.
		if(babyc>0 && sisc>0 && broc>0 && momc>0 && dadc>0 && canvas.activeSelf)
		{



			canvas.SetActive(false);
			Invoke("counter",2.0f);
			fullpartical.SetActive (true);
		}
	
		babyc=PlayerPrefs.GetInt("Number");
		// Index 0 only turns on element 0 and leaves the other outfits as they were.
		if (babyc==0) {
			clothofbaby[0].SetActive(true);
		}
		else
		{
			// For a non-zero index, every outfit is turned off and then the chosen one is turned
			// on, so exactly one outfit stays visible.
			foreach(GameObject cloth in clothofbaby)
			{
				cloth.SetActive(false);
			}
			
			clothofbaby[babyc].SetActive(true);
		}
		
		sisc=PlayerPrefs.GetInt("Number1");
		if (sisc==0) {
			clothofsis[0].SetActive(true);
		}
		else
		{
			foreach(GameObject cloth in clothofsis)
			{
				cloth.SetActive(false);
			}
			
			clothofsis[sisc].SetActive(true);
		}
		
		broc=PlayerPrefs.GetInt("Number2");
		if (broc==0) {
			clothofbro[0].SetActive(true);
		}
		else
		{
			foreach(GameObject cloth in clothofbro)
			{
				cloth.SetActive(false);
			}
			
			clothofbro[broc].SetActive(true);
		}
		
		momc=PlayerPrefs.GetInt("Number3");
		if (momc==0) {
			clothofmom[0].SetActive(true);
		}
		else
		{
			foreach(GameObject cloth in clothofmom)
			{
				cloth.SetActive(false);
			}
			
			clothofmom[momc].SetActive(true);
		}
		
		dadc=PlayerPrefs.GetInt("Number4");
		if (dadc==0) {
			clothofdad[0].SetActive(true);
		}
		else
		{
			foreach(GameObject cloth in clothofdad)
			{
				cloth.SetActive(false);
			}
			
			clothofdad[dadc].SetActive(true);
		}


	
		
		for(int i=0;i<family.Length;i++)
		{
			family[i].SetActive(false);

		}
		
		// Hiding all members and then showing one every frame undoes, on the next frame, anything
		// that enabled a family object elsewhere.
		family [item].SetActive (true);

		


	}
	
	
	/// <summary>
	/// member becomes the index of the member being shown. Each scroll animator is forced back to
	/// "New State" before "Scrollcloths" plays, which restarts the clothes scroll from the
	/// beginning.
	/// </summary>
	public void click(int member)
	{
		this.item=member;

		for(int i=0;i<scorrel.Length;i++)
		{
			scorrel[i].GetComponent<Animator> ().Play("New State");
		}

		scorrel [0].GetComponent<Animator> ().Play ("Scrollcloths");
		scorrel [1].GetComponent<Animator> ().Play ("Scrollcloths");
		scorrel [2].GetComponent<Animator> ().Play ("Scrollcloths");
		scorrel [3].GetComponent<Animator> ().Play ("Scrollcloths");
		scorrel [4].GetComponent<Animator> ().Play ("Scrollcloths");

	}
	
	/// <summary>
	/// All five select methods follow this pattern. With "sound" 0 a random vocal plays, and with 1
	/// all vocals are paused. The outfit index is then saved and a particle is spawned, and Update
	/// picks up the saved index on the next frame.
	/// </summary>
	public void selectbabycloth(int outfit)
	{

		if(PlayerPrefs.GetInt("sound")==0)

		{

			// The int overload of Random.Range excludes its maximum, so the index runs from 0 to
			// vocals.Length - 1.
			vocals[Random.Range(0,vocals.Length)].Play();


		}

		if(PlayerPrefs.GetInt("sound")==1)
		{
			for(int i=0;i<vocals.Length;i++)
			{
				
				vocals[i].Pause();
				
			}
			
		}

		// Only the key is written here; babyc changes when Update reads it back. Choosing outfit 0
		// counts as no choice in the ending check.
		PlayerPrefs.SetInt ("Number", outfit);
		
		Instantiate (paritcal, particalpoint.transform.position, Quaternion.identity);
		
	}

	public void selectsiscloth(int outfit)
	{

		if(PlayerPrefs.GetInt("sound")==0)
			
		{
			
			vocals[Random.Range(0,vocals.Length)].Play();
			
			
		}
		
		if(PlayerPrefs.GetInt("sound")==1)
		{
			for(int i=0;i<vocals.Length;i++)
			{
				
				vocals[i].Pause();
				
			}
			
		}
		PlayerPrefs.SetInt ("Number1", outfit);
		Instantiate (paritcal, particalpoint.transform.position, Quaternion.identity);
		
	}

	public void selectbrocloth(int outfit)
	{

		if(PlayerPrefs.GetInt("sound")==0)
			
		{
			
			vocals[Random.Range(0,vocals.Length)].Play();
			
			
		}
		
		if(PlayerPrefs.GetInt("sound")==1)
		{
			for(int i=0;i<vocals.Length;i++)
			{
				
				vocals[i].Pause();
				
			}
			
		}
		PlayerPrefs.SetInt ("Number2", outfit);
		Instantiate (paritcal, particalpoint.transform.position, Quaternion.identity);
		
	}

	public void selectmomcloth(int outfit)
	{

		if(PlayerPrefs.GetInt("sound")==0)
			
		{
			
			vocals[Random.Range(0,vocals.Length)].Play();
			
			
		}
		
		if(PlayerPrefs.GetInt("sound")==1)
		{
			for(int i=0;i<vocals.Length;i++)
			{
				
				vocals[i].Pause();
				
			}
			
		}
		PlayerPrefs.SetInt ("Number3", outfit);
		Instantiate (paritcal, particalpoint.transform.position, Quaternion.identity);
		
	}

	public void selectdadcloth(int outfit)
	{


		if(PlayerPrefs.GetInt("sound")==0)
			
		{
			
			vocals[Random.Range(0,vocals.Length)].Play();
			
			
		}
		
		if(PlayerPrefs.GetInt("sound")==1)
		{
			for(int i=0;i<vocals.Length;i++)
			{
				
				vocals[i].Pause();
				
			}
			
		}
		PlayerPrefs.SetInt ("Number4", outfit);
		Instantiate (paritcal, particalpoint.transform.position, Quaternion.identity);
		
	}


	
	
	/// <summary>
	/// one to five differ only in which index they treat as selected: one uses 0 and five uses 4.
	/// The selected member's animator gets "move" false and its button is hidden, while the other
	/// four get "move" true and have their buttons shown.
	/// </summary>
	public void one()
	{
		
		
		
		familys [0].SetBool ("move", false);
		familys [1].SetBool ("move", true);
		familys [2].SetBool ("move", true);
		familys [3].SetBool ("move", true);
		familys [4].SetBool ("move", true);
		buttons [1].SetActive (true);
		buttons [2].SetActive (true);
		buttons [3].SetActive (true);
		buttons [4].SetActive (true);
		
		buttons [0].SetActive (false);
		
		
	}
	
	public void two()
	{
		
		
		
		familys [0].SetBool ("move", true);
		familys [1].SetBool ("move", false);
		familys [2].SetBool ("move", true);
		familys [3].SetBool ("move", true);
		familys [4].SetBool ("move", true);
		buttons [0].SetActive (true);
		
		buttons [2].SetActive (true);
		buttons [3].SetActive (true);
		buttons [4].SetActive (true);
		buttons [1].SetActive (false);
		
	}
	
	public void three()
	{
		
		familys [0].SetBool ("move", true);
		familys [1].SetBool ("move", true);
		familys [2].SetBool ("move", false);
		familys [3].SetBool ("move", true);
		familys [4].SetBool ("move", true);
		buttons [0].SetActive (true);
		buttons [1].SetActive (true);
		
		buttons [3].SetActive (true);
		buttons [4].SetActive (true);
		buttons [2].SetActive (false);
		
	}
	public void four()
	{
		
		familys [0].SetBool ("move", true);
		familys [1].SetBool ("move", true);
		familys [2].SetBool ("move", true);
		familys [3].SetBool ("move", false);
		familys [4].SetBool ("move", true);
		buttons [0].SetActive (true);
		buttons [1].SetActive (true);
		buttons [2].SetActive (true);
		
		buttons [4].SetActive (true);
		buttons [3].SetActive (false);
	}
	
	public void five()
	{
		
		
		familys [0].SetBool ("move", true);
		familys [1].SetBool ("move", true);
		familys [2].SetBool ("move", true);
		familys [3].SetBool ("move", true);
		familys [4].SetBool ("move", false);
		buttons [0].SetActive (true);
		buttons [1].SetActive (true);
		buttons [2].SetActive (true);
		buttons [3].SetActive (true);
		
		
		buttons [4].SetActive (false);
	}



	public void moregames()
	{
		// A stored "notadsload" of 1 keeps the canvas hidden. Any other value, including an absent
		// key read as 0, shows it.
		if(PlayerPrefs.GetInt("notadsload")==1)
		{
			moregamecanvas.SetActive(false);
		}

		else
		{
			moregamecanvas.SetActive(true);
		}
		
	}


	public void back()
	{
		


		Application.LoadLevel (1);



		
	}
	
	public void camre()
	{
		
		
		// Hiding canvas also blocks the ending check in Update, which requires canvas.activeSelf.
		canvas.SetActive (false);
		
		screenshotcanvas.SetActive (true);
		
	}
	public void cross()
	{
		
		// Restores the main canvas, sets every animator to "move" true and shows all five buttons,
		// so no member is left marked as selected.
		canvas.SetActive (true);
		
		screenshotcanvas.SetActive (false);
		familys [0].SetBool ("move", true);
		familys [1].SetBool ("move", true);
		familys [2].SetBool ("move", true);
		familys [3].SetBool ("move", true);
		familys [4].SetBool ("move", true);
		buttons [0].SetActive (true);
		buttons [1].SetActive (true);
		buttons [2].SetActive (true);
		buttons [3].SetActive (true);
		buttons [4].SetActive (true);
	}
	
	public void next()
	{
		Application.LoadLevel(8);
	}

	public void instatepoint1()
	{
		Instantiate (balloons[Random.Range(0,balloons.Length)], point1.transform.position, Quaternion.identity);
		// Cancels the copies Update queued during the delay, so each firing produces one spawn
		// rather than one per queued frame.
		CancelInvoke ("instatepoint1");
	}
	public void instatepoint2()
	{
		Instantiate (balloons[Random.Range(0,balloons.Length)], point2.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint2");
	}

	public void instatepoint3()
	{
		Instantiate (balloons[Random.Range(0,balloons.Length)], point3.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint3");
	}
	
	public void instatepoint4()
	{
		Instantiate (balloons[Random.Range(0,balloons.Length)], point4.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint4");
	}
	
	public void instatepoint5()
	{
		Instantiate (balloons[Random.Range(0,balloons.Length)], point5.transform.position, Quaternion.identity);
		CancelInvoke ("instatepoint5");
	}
	
	/// <summary>
	/// Timeline once all five outfits are set: counter runs after 2 seconds, counterstop 8 seconds
	/// later, and goodjobpopups 5 seconds after that, about 15 seconds in.
	/// </summary>
	public void counter()
	{
		
		count=1;
		Invoke ("counterstop",8.0f);
	}
	
	public void counterstop()
	{
		
		count=2;
		Invoke ("goodjobpopups",5);
	}
	
	/// <summary>
	/// The popup appears whatever the sound setting; "sound" only decides whether goodjob plays or
	/// is paused.
	/// </summary>
	public void goodjobpopups()
	{

		if(PlayerPrefs.GetInt("sound")==0)
		{
			
			
			goodjob.Play();
			
			
		}
		
		if(PlayerPrefs.GetInt("sound")==1)
		{
			goodjob.Pause();
			
		}
		goodjobpopup.SetActive (true);
	}
	
	public void restart()
	{

		Application.LoadLevel(7);
	}
	
	
	public void menu()
	{

		
		Application.LoadLevel (1);

		
	}



	public void nextbtn1()
	{
	
		// The interstitial is shown before scene 8 loads.
		GameObject.FindWithTag ("ads").GetComponent<GoogleMobileAdsDemoScript>().showinterstitial ();
		Application.LoadLevel (8);
		
	}

	

}
