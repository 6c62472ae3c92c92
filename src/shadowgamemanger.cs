/*
 * Runs a round of figures. Start spawns one random figure from objects at instatepoint, and each
 * later "instateobjects" signal spawns another 3.5 s later until five have appeared; the next
 * signal starts the hand animation. A timed chain counter1 → counterstop → goodjobpopups then
 * spawns balloons for 8 s and shows the good-job popup 5 s after that. Update also polls "settext"
 * to flash a caption and mirrors the "sound" preference onto the click sound.
 */
using UnityEngine;
using System.Collections.Generic;

public class shadowgamemanger : MonoBehaviour
{
    public GameObject instatepoint;
    
    /// <summary>
    /// Number of figures spawned so far, from 0 to 5.
    /// </summary>
    private int counter;
    public GameObject movehand;
    public GameObject[] texts;
    public List<GameObject> objects = new List<GameObject>();
    public GameObject welldone;
    public AudioSource btnclick;
    public AudioSource welldonesound;
    public GameObject fullpartical;
    public GameObject NextBtn;
    public GameObject[] balloons;
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public GameObject point4;
    public GameObject point5;
    public int count;
    public GameObject goodjobpopup;
    public AudioSource goodjob;
    public GameObject babyindi;
    public GameObject sisindi;
    public GameObject broindi;
    public GameObject momindi;
    public GameObject dadindi;
    public GameObject moregamecanvas;
    
    // Use this for initialization
    void Start()
    {
      moregamecanvas = GameObject.FindWithTag("moregamecanvas");
      moregamecanvas.SetActive(false);
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().requestinterstitial();
        instateobjectrandom();
        // Both keys are reset so that values left from an earlier visit do not trigger a spawn or
        // a caption.
        PlayerPrefs.SetInt("instateobjects", 0);
        PlayerPrefs.SetInt("settext", 0);
    }
    
    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Application.LoadLevel(1);
        }

        // While count is 1, each frame queues all five spawners again. Each spawner's CancelInvoke
        // then clears the copies queued in the meantime, so a point emits about one balloon per
        // its delay, e.g. point2 about once a second.
        if (count == 1)
        {

            Invoke("instatepoint1", 1.3f);
            Invoke("instatepoint2", 1f);
            Invoke("instatepoint3", 1.5f);
            Invoke("instatepoint4", 2.0f);
            Invoke("instatepoint5", 1.5f);
            
            
        }
        
        if (PlayerPrefs.GetInt("sound") == 0)
        {
        btnclick.UnPause();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
        btnclick.Pause();
        }
        
        // A "settext" of 1 to 5 shows texts[0] to texts[4]. The 3 s timer is queued again each
        // frame until setfalse fires, cancels the rest and resets the key to 0.
        if (PlayerPrefs.GetInt("settext") == 1)
        {
        texts[0].SetActive(true);
        Invoke("setfalse", 3.0f);
        }
        if (PlayerPrefs.GetInt("settext") == 2)
        {
        texts[1].SetActive(true);
        Invoke("setfalse", 3.0f);
        }
        if (PlayerPrefs.GetInt("settext") == 3)
        {
        texts[2].SetActive(true);
        Invoke("setfalse", 3.0f);
        }
        if (PlayerPrefs.GetInt("settext") == 4)
        {
        texts[3].SetActive(true);
        Invoke("setfalse", 3.0f);
        }
        if (PlayerPrefs.GetInt("settext") == 5)
        {
        texts[4].SetActive(true);
        Invoke("setfalse", 3.0f);
        }
        // Resetting the key to 0 here makes each signal produce exactly one delayed spawn.
        if (PlayerPrefs.GetInt("instateobjects") == 1)
        {
        babyindi.SetActive(false);
        sisindi.SetActive(false);
        broindi.SetActive(false);
        momindi.SetActive(false);
        dadindi.SetActive(false);
        Invoke("instateobjectrandom",3.5f);
        PlayerPrefs.SetInt("instateobjects", 0);
        }
        
    }
    public void instateobjectrandom()
    {
        if (counter < 5)
        {
            // Indicators are set only for the first pick, while i still follows the list's
            // starting order, e.g. i = 3 lights momindi.
            int i = Random.Range(0, objects.Count);
            Instantiate(objects[i], instatepoint.transform.position,Quaternion.identity);
            if (counter < 1)
            {
                if (i == 0)
                {
                babyindi.SetActive(true);
                }
                if (i == 1)
                {
                sisindi.SetActive(true);
                }
                if (i == 2)
                {
                broindi.SetActive(true);
                }
                if (i == 3)
                {
                momindi.SetActive(true);
                }
                 if (i == 4)
                {
                dadindi.SetActive(true);
                }
            }
            else
            {
            babyindi.SetActive(false);
            sisindi.SetActive(false);
            broindi.SetActive(false);
            momindi.SetActive(false);
            dadindi.SetActive(false);

            }
            // Removing the pick means no figure repeats, so five calls need at least five entries
            // in objects.
            objects.RemoveAt(i);
            counter++;
            
        }

        else
        {
        // Reached on the call after the fifth spawn.
        movehand.GetComponent<Animator>().SetBool("move", true);
        Invoke("counter1",2f);
        }
       
    }
    public void setfalse()
    {
        for (int i = 0; i < texts.Length; i++)
        {
            texts[i].SetActive(false);
        }
         CancelInvoke("setfalse");
         PlayerPrefs.SetInt("settext", 0);
    }
    public void well()
    {
        welldone.SetActive(true);
        fullpartical.SetActive(true);
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            welldonesound.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            welldonesound.Stop();
        }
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
    public void back()
    {
        Application.LoadLevel(1);
    }
    public void next()
    {
    Application.LoadLevel(6);
    }
    public void instatepoint1()
    {
        // Picks any balloons prefab at random; the other four spawners differ only in their point.
        Instantiate(balloons[Random.Range(0,balloons.Length)],point1.transform.position,Quaternion.identity);
        CancelInvoke("instatepoint1");
    }
    public void instatepoint2()
    {
        Instantiate(balloons[Random.Range(0,balloons.Length)],point2.transform.position,Quaternion.identity);
        CancelInvoke("instatepoint2");
    }
    

    public void instatepoint3()
    {
        Instantiate(balloons[Random.Range(0,balloons.Length)],point3.transform.position,Quaternion.identity);
        CancelInvoke("instatepoint3");
    }
    public void instatepoint4()
    {
        Instantiate(balloons[Random.Range(0,balloons.Length)],point4.transform.position,Quaternion.identity);
        CancelInvoke("instatepoint4");
    }
    public void instatepoint5()
    {
        Instantiate(balloons[Random.Range(0,balloons.Length)],point5.transform.position,Quaternion.identity);
        CancelInvoke("instatepoint5");
    }
    public void counter1()
    {
     // A count of 1 switches on balloon spawning in Update; 8 s later counterstop sets 2, which
     // ends it.
     count = 1;
     Invoke("counterstop", 8f);
    }
    public void counterstop()
    {
     count = 2;
     // The popup comes 5 s after spawning stops, which is 15 s after counter1 is queued.
     Invoke("goodjobpopups", 5f);
    }
    public void goodjobpopups()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
        goodjob.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
        goodjob.Pause();
        }
    goodjobpopup.SetActive(true);
    }
    public void restart()
    {
    Application.LoadLevel(5);
    }
    public void menu()
    {
    Application.LoadLevel(1);
    }
    public void nextbtn1()
    {
       // Shows the interstitial requested in Start before loading scene 6.
       GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showinterstitial();
        Application.LoadLevel(6);
        
    }
}
