/*
 * Runs the level-select menu. After 3 s it asks the object tagged "ads" for a banner, and it keeps
 * both button sounds paused or running to match the "sound" preference. It stores the chosen level
 * before loading scene 2.
 */
using UnityEngine;

public class levelscreen : MonoBehaviour
{
    public AudioSource btnclick;
    public AudioSource  levelbtnclick;
    public GameObject moregamecanvas;

    // Use this for initialization
    void Start()
    {
        Invoke("bannerads", 3);
        moregamecanvas = GameObject.FindWithTag("moregamecanvas");
        // The reference is kept because FindWithTag does not return inactive objects, and
        // moregames needs it later.
        moregamecanvas.SetActive(false);
    }
    
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(0);
        }
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            btnclick.UnPause();
            levelbtnclick.UnPause();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
            levelbtnclick.Pause();
        }
    }
    public void levelscreens(int level)
    {
        PlayerPrefs.SetInt("level", level);
        Application.LoadLevel(2);
    }
    public void moregames()
    {
        // The panel stays hidden when "notadsload" is 1; any other value shows it.
        if (PlayerPrefs.GetInt("notadsload") == 1)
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
        Application.LoadLevel(0);
    }
    public void bannerads()
    {
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showbanner();
    }
}
