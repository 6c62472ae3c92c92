/*
 * Keeps one music source alive across scene loads, pausing it in scene 3 or whenever the stored
 * sound flag is 1.
 */
using UnityEngine;

public class backgroundsound : MonoBehaviour {

	// Use this for initialization
	void Start () {

	}


	public AudioSource audioSource;
	/// <summary>
	/// Static, so it outlives scene loads; later copies see true and destroy themselves.
	/// </summary>
	public static bool exist = false;
	 
	private void Awake()
	{
		if (!exist)
		{
			DontDestroyOnLoad(gameObject);
			exist = true;
		}
		else
		{
			Destroy(gameObject);
		}		 
	}
	void Update () {
		if (Application.loadedLevel == 3)
		{
			audioSource.Pause();
		}
		else
		{
			if(PlayerPrefs.GetInt("sound") == 0)
			{
				audioSource.UnPause ();
			}	
			if(PlayerPrefs.GetInt("sound") == 1)
			{
				audioSource.Pause ();
			}	
		}

	}
}
