/*
 * Drives the title scene: each frame it matches the sound icons and the button click source to the
 * stored sound flag, it starts or stops the bird and title tracks from that flag at start, and it
 * offers play, quit-confirmation and more-games buttons.
 */
using UnityEngine;

public class Playareascript : MonoBehaviour {

	public GameObject SoundOnImg;
	public GameObject SoundOffImg;
	public AudioSource biredsound;
	public AudioSource btnsound;
	public AudioSource title;

	public GameObject moregamecanvas;

	public GameObject quitpopup;

	// Use this for initialization
	void Start ()
	{
		Invoke("bannerads",3.0f);
		// Clearing notadsload here lets moregames() show its canvas until something stores 1.
		PlayerPrefs.SetInt("notadsload",0);
		soundplay ();

		moregamecanvas = GameObject.FindWithTag("moregamecanvas");
		moregamecanvas.SetActive(false);
	}
		
	// Update is called once per frame
	void Update () {

		// Escape only opens the popup; yes() quits and no() closes it.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			quitpopup.SetActive (true);
		}

		if (PlayerPrefs.GetInt("sound") == 0)
		{
			SoundOnImg.SetActive (true);
			SoundOffImg.SetActive (false);
			btnsound.UnPause();
		}
		else
		{
			SoundOnImg.SetActive (false);
			SoundOffImg.SetActive (true);
			btnsound.Pause();
		}
	}

	public void Playbtn()
	{
		Application.LoadLevel (1);
	}

	public void soundon()
	{
		// Stores 1, which Update reads as muted: SoundOffImg shows and btnsound pauses.
		PlayerPrefs.SetInt ("sound", 1);
	}

	public void soundoff()
	{
		PlayerPrefs.SetInt ("sound", 0);
	}

	public void moregames()
	{
		if (PlayerPrefs.GetInt("notadsload") == 1)
		{
			moregamecanvas.SetActive(false);
		}
		else
		{
			moregamecanvas.SetActive(true);
		}
	}

	/// <summary>
	/// Called from Start; the flag read then decides whether both tracks play or stop.
	/// </summary>
	public void soundplay()
	{
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			biredsound.Play ();
			title.Play ();
		}
		if (PlayerPrefs.GetInt("sound") == 1)
		{
			biredsound.Stop ();
			title.Stop ();
		}

	}

	public void yes()
	{
		Application.Quit ();
	}
	public void no()
	{
		quitpopup.SetActive (false);
	}

	public void bannerads()
	{
		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().Bannerview();
	}
}
