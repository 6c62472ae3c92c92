/*
 * Runs a puzzle scene where the player picks a 4-piece or 6-piece size, picks one of five
 * pictures, watches the pieces glide into their slots, taps a next button to move through the
 * pictures, and finally gets a balloon celebration and a popup. UI buttons call the public
 * methods, which set shared int flags (over, charecter, charecter1, count, balloon, counttap).
 * Update polls those flags and the PlayerPrefs keys "puzzel" and "next" every frame, and it
 * schedules work through Invoke. The order of calls is: a canvas method stores the size in
 * "puzzel", a picture method sets over to 1, and Update then queues the glide methods. A value of
 * "next" equal to the stored size is treated as a finished puzzle. The "sound" key gates audio
 * throughout: 0 plays, 1 pauses, and any other value does neither.
 */
using UnityEngine;
using UnityEngine.UI;

public class gamemangerpuzzel : MonoBehaviour {

    /// <summary>
    /// Pieces of a 4-piece picture. Index i is moved toward puzzelposition[i], so this array and
    /// the other 4-piece arrays need at least four elements each.
    /// </summary>
    public GameObject[] puzzelbrother;
    public GameObject[] puzzelposition;
    public GameObject[] puzzelsister;
    public GameObject[] puzzelmom;
    public GameObject[] puzzrldad;
    public GameObject[] puzzrlkid;


    /// <summary>
    /// Six-piece counterparts of the arrays above. Index i is moved toward puzzelposition6[i], so
    /// each of these arrays needs at least six elements.
    /// </summary>
    public GameObject[] puzzelbrother6;
    public GameObject[] puzzelposition6;
    public GameObject[] puzzelsister6;
    public GameObject[] puzzelmom6;
    public GameObject[] puzzrldad6;
    public GameObject[] puzzrlkid6;


    /// <summary>
    /// Glide trigger. The picture methods set it to 1, and Update then queues all glide methods
    /// every frame. The first glide call that runs sets it to 2, which stops further queuing.
    /// </summary>
    public int over;

    /// <summary>
    /// Update shows exactly one of the first five elements, chosen by charecter from 1 to 5. obj6
    /// works the same way with charecter1, so both arrays need at least five elements.
    /// </summary>
    public GameObject[] obj;
    public GameObject[] obj6;

    public GameObject fourlevelcanvas;
    public GameObject sixlevelcanvas;
    public GameObject maincanvas;

    public AudioSource selectpuzzelsound;
    public AudioSource selectcharecter;
    public AudioSource btnclick;
    public AudioSource inout;

    /// <summary>
    /// Celebration phase: 0 before it starts, 1 while balloons spawn (set by counter), and 2 after
    /// counterstop.
    /// </summary>
    public int count;

    public GameObject nextbtn;

    /// <summary>
    /// Selected picture for the 4-piece size, from 1 to 5. The initial 0 matches no branch in
    /// Update, so obj stays untouched until a picture is picked. charecter1 plays the same role for
    /// the 6-piece size.
    /// </summary>
    public int charecter;
    public int charecter1;

    public GameObject fullpartical;

    public GameObject goodjobpopup;
    /// <summary>
    /// Prefabs picked at random for each balloon spawned at point1 through point5.
    /// </summary>
    public GameObject[] balloons;
    public GameObject point1;
    public GameObject point2;
    public GameObject point3;
    public GameObject point4;
    public GameObject point5;
    public int counts;

    /// <summary>
    /// Becomes 1 once the final celebration is scheduled. While it is 0, a finished puzzle shows
    /// the next button instead.
    /// </summary>
    public int balloon;

    public AudioSource goodjob;
    public GameObject moregamecanvas;

    /// <summary>
    /// Number of times next() has run. Once it reaches 4, the following finished puzzle starts the
    /// celebration rather than showing the next button.
    /// </summary>
    public int counttap;

	// Use this for initialization
	void Start () {

        // The canvas is looked up by tag so it can be hidden at launch; moregames reuses this
        // reference. FindWithTag returns null when no object has the tag, and the SetActive call
        // would then throw.
        moregamecanvas = GameObject.FindWithTag("moregamecanvas");
        moregamecanvas.SetActive(false);
        // Loads an interstitial ad now so that nextbtn1 can show it when the player leaves the
        // scene.
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().requestinterstitial();
        // Once both keys are deleted, GetInt returns 0 for them until a size is chosen, so no
        // completion check in Update can match on the first frames.
        PlayerPrefs.DeleteKey("puzzel");
        PlayerPrefs.DeleteKey("next");
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            selectpuzzelsound.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            selectpuzzelsound.Pause();
        }
	}
	
	// Update is called once per frame


	void Update () {

        // The back key returns to build index 1, the same scene that back() and menu() load.
        if(Input.GetKeyDown(KeyCode.Escape))
    {
        Application.LoadLevel(1);
    }


        // Resetting "next" to 0 schedules counter once for a finished puzzle. It also sets balloon
        // so the next-button block below does not fire for this same completion.
        if (PlayerPrefs.GetInt("puzzel") == 4 && counttap >=4 && PlayerPrefs.GetInt("next") == 4)
        {
            {
                Invoke("counter", 2f);
                PlayerPrefs.SetInt("next", 0);
                balloon = 1;
            }
        }
         
        
       
        // Same celebration check for the 6-piece size. Both checks run before the next-button
        // checks, so on a matching frame they set balloon first and win.
        if (PlayerPrefs.GetInt("puzzel") == 6 && counttap >=4 && PlayerPrefs.GetInt("next") == 6)
        {
            {
                Invoke("counter", 2f);
                PlayerPrefs.SetInt("next", 0);
                balloon = 1;
            }
        }
        // While count is 1 (eight seconds), each frame queues one more call of every spawn method.
        // Each spawn method cancels its own pending calls after it fires. Per point this gives
        // roughly one balloon per delay period, for example about one every second plus a frame at
        // point2, rather than one per queued frame.
        if (count == 1)
        {
            Invoke("instatepoint1", 1.3f);
            Invoke("instatepoint2", 1f);
            Invoke("instatepoint3", 1.5f);
            Invoke("instatepoint4", 2f);
            Invoke("instatepoint5", 1.5f);
           

        }
        // Values 1 to 5 show one obj6 element and hide the other four. Any other value, such as
        // the initial 0, leaves them as they are.
        if (charecter1 == 1)
        {
            obj6[0].SetActive(true);
            obj6[1].SetActive(false);
            obj6[2].SetActive(false);
            obj6[3].SetActive(false);
            obj6[4].SetActive(false);


        }
        if (charecter1 == 2)
        {
            obj6[0].SetActive(false);
            obj6[1].SetActive(true);
            obj6[2].SetActive(false);
            obj6[3].SetActive(false);
            obj6[4].SetActive(false);


        }
        if (charecter1 == 3)
        {
            obj6[0].SetActive(false);
            obj6[1].SetActive(false);
            obj6[2].SetActive(true);
            obj6[3].SetActive(false);
            obj6[4].SetActive(false);


        }
        if (charecter1 == 4)
        {
            obj6[0].SetActive(false);
            obj6[1].SetActive(false);
            obj6[2].SetActive(false);
            obj6[3].SetActive(true);
            obj6[4].SetActive(false);


        }
        if (charecter1 == 5)
        {
            obj6[0].SetActive(false);
            obj6[1].SetActive(false);
            obj6[2].SetActive(false);
            obj6[3].SetActive(false);
            obj6[4].SetActive(true);


        }
        // Same selection for 4-piece pictures, using obj and charecter.
        if (charecter == 1)
        {
            obj[0].SetActive(true);
            obj[1].SetActive(false);
            obj[2].SetActive(false);
            obj[3].SetActive(false);
            obj[4].SetActive(false);


        }
        if (charecter == 2)
        {
            obj[0].SetActive(false);
            obj[1].SetActive(true);
            obj[2].SetActive(false);
            obj[3].SetActive(false);
            obj[4].SetActive(false);


        }
        if (charecter == 3)
        {
            obj[0].SetActive(false);
            obj[1].SetActive(false);
            obj[2].SetActive(true);
            obj[3].SetActive(false);
            obj[4].SetActive(false);


        }
        if (charecter == 4)
        {
            obj[0].SetActive(false);
            obj[1].SetActive(false);
            obj[2].SetActive(false);
            obj[3].SetActive(true);
            obj[4].SetActive(false);


        }
        if (charecter == 5)
        {
            obj[0].SetActive(false);
            obj[1].SetActive(false);
            obj[2].SetActive(false);
            obj[3].SetActive(false);
            obj[4].SetActive(true);


        }
        // Before the celebration, a matching "next" shows the button and particles. Setting "next"
        // back to 0 makes this fire once per completion.
        if (balloon == 0)
        {
            if (PlayerPrefs.GetInt("puzzel") == 4 && PlayerPrefs.GetInt("next") == 4)
            {
                nextbtn.SetActive(true);
                fullpartical.SetActive(true);
                PlayerPrefs.SetInt("next", 0);

            }
        }
       
        if (balloon == 0)
        {
            if (PlayerPrefs.GetInt("puzzel") == 6 && PlayerPrefs.GetInt("next") == 6)
            {
                fullpartical.SetActive(true);
                nextbtn.SetActive(true);
                PlayerPrefs.SetInt("next", 0);
            }
        }
        // Every frame btnclick is unpaused or paused to follow the current "sound" value.
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            btnclick.UnPause();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }

        // Every frame while over is 1, all ten glide methods are queued one second ahead, whatever
        // size or picture was chosen. Over about a second of frames this stacks up many calls,
        // around 60 at 60 fps. The first call sets over to 2, and the rest still run, each one
        // adding a further glide step.
        if (over == 1)
        {
            Invoke("brotherpuzzel", 1f);
            Invoke("sisterpuzzel", 1f);
            Invoke("mompuzzel", 1f);
            Invoke("dadpuzzel", 1f);
            Invoke("kidpuzzel", 1f);

            Invoke("brotherpuzzel6", 1f);
            Invoke("sisterpuzzel6", 1f);
            Invoke("mompuzzel6", 1f);
            Invoke("dadpuzzel6", 1f);
            Invoke("kidpuzzel6", 1f);
        }


        
	}
    /// <summary>
    /// Performs one glide step for the puzzelbrother pieces. Each piece moves the fraction 10 *
    /// Time.deltaTime of its remaining distance toward its slot, about one sixth at 60 fps. After
    /// 30 queued steps, (5/6)^30, or roughly 0.4 percent of the gap, remains. Each call also
    /// restarts inout when sound is 0.
    /// </summary>
    public void brotherpuzzel()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        // Vector2.Lerp ignores z in both positions, and the stored result has a z of 0.
        puzzelbrother[0].transform.position = Vector2.Lerp
        (puzzelbrother[0].transform.position, puzzelposition[0].transform.position, 10 * Time.deltaTime);


        puzzelbrother[1].transform.position = Vector2.Lerp
        (puzzelbrother[1].transform.position, puzzelposition[1].transform.position, 10 * Time.deltaTime);

        puzzelbrother[2].transform.position = Vector2.Lerp
        (puzzelbrother[2].transform.position, puzzelposition[2].transform.position, 10 * Time.deltaTime);

        puzzelbrother[3].transform.position = Vector2.Lerp
        (puzzelbrother[3].transform.position, puzzelposition[3].transform.position, 10 * Time.deltaTime);
        // Setting over to 2 stops Update from queuing more glide calls; calls that are already
        // queued still run.
        over = 2;
    }

    /// <summary>
    /// Same glide step for the puzzelsister pieces into the shared puzzelposition slots.
    /// </summary>
    public void sisterpuzzel()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzelsister[0].transform.position = Vector2.Lerp
        (puzzelsister[0].transform.position, puzzelposition[0].transform.position, 10 * Time.deltaTime);


        puzzelsister[1].transform.position = Vector2.Lerp
        (puzzelsister[1].transform.position, puzzelposition[1].transform.position, 10 * Time.deltaTime);

        puzzelsister[2].transform.position = Vector2.Lerp
        (puzzelsister[2].transform.position, puzzelposition[2].transform.position, 10 * Time.deltaTime);

        puzzelsister[3].transform.position = Vector2.Lerp
        (puzzelsister[3].transform.position, puzzelposition[3].transform.position, 10 * Time.deltaTime);
        over = 2;
    }

    /// <summary>
    /// Same glide step for the puzzelmom pieces.
    /// </summary>
    public void mompuzzel()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzelmom[0].transform.position = Vector2.Lerp
        (puzzelmom[0].transform.position, puzzelposition[0].transform.position, 10 * Time.deltaTime);


        puzzelmom[1].transform.position = Vector2.Lerp
        (puzzelmom[1].transform.position, puzzelposition[1].transform.position, 10 * Time.deltaTime);

        puzzelmom[2].transform.position = Vector2.Lerp
        (puzzelmom[2].transform.position, puzzelposition[2].transform.position, 10 * Time.deltaTime);

        puzzelmom[3].transform.position = Vector2.Lerp
        (puzzelmom[3].transform.position, puzzelposition[3].transform.position, 10 * Time.deltaTime);
        over = 2;
    }
    /// <summary>
    /// Same glide step for the puzzrldad pieces.
    /// </summary>
    public void dadpuzzel()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzrldad[0].transform.position = Vector2.Lerp
        (puzzrldad[0].transform.position, puzzelposition[0].transform.position, 10 * Time.deltaTime);


        puzzrldad[1].transform.position = Vector2.Lerp
        (puzzrldad[1].transform.position, puzzelposition[1].transform.position, 10 * Time.deltaTime);

        puzzrldad[2].transform.position = Vector2.Lerp
        (puzzrldad[2].transform.position, puzzelposition[2].transform.position, 10 * Time.deltaTime);

        puzzrldad[3].transform.position = Vector2.Lerp
        (puzzrldad[3].transform.position, puzzelposition[3].transform.position, 10 * Time.deltaTime);
        over = 2;
    }
    /// <summary>
    /// Same glide step for the puzzrlkid pieces.
    /// </summary>
    public void kidpuzzel()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzrlkid[0].transform.position = Vector2.Lerp
        (puzzrlkid[0].transform.position, puzzelposition[0].transform.position, 10 * Time.deltaTime);


        puzzrlkid[1].transform.position = Vector2.Lerp
        (puzzrlkid[1].transform.position, puzzelposition[1].transform.position, 10 * Time.deltaTime);

        puzzrlkid[2].transform.position = Vector2.Lerp
        (puzzrlkid[2].transform.position, puzzelposition[2].transform.position, 10 * Time.deltaTime);

        puzzrlkid[3].transform.position = Vector2.Lerp
        (puzzrlkid[3].transform.position, puzzelposition[3].transform.position, 10 * Time.deltaTime);
        over = 2;
    }
    /// <summary>
    /// Hides the 4-piece picker, starts the glide by setting over to 1, and selects picture 1,
    /// which Update shows as obj[0].
    /// </summary>
    public void baby()
    {
        fourlevelcanvas.SetActive(false);
        over = 1;
        charecter = 1;
    }
    /// <summary>
    /// As baby, but selects picture 2.
    /// </summary>
    public void sis()
    {
        fourlevelcanvas.SetActive(false);
        over = 1;
        charecter = 2;
    }
    /// <summary>
    /// As baby, but selects picture 3.
    /// </summary>
    public void bro()
    {
        fourlevelcanvas.SetActive(false);
        over = 1;
        charecter = 3;
    }
    /// <summary>
    /// As baby, but selects picture 4.
    /// </summary>
    public void mom()
    {
        fourlevelcanvas.SetActive(false);
        over = 1;
        charecter = 4;
    }
    /// <summary>
    /// As baby, but selects picture 5.
    /// </summary>
    public void dad()
    {
        fourlevelcanvas.SetActive(false);
        over = 1;
        charecter = 5;
    }

    /// <summary>
    /// Six-piece version of baby: sets charecter1 to 1 and hides sixlevelcanvas.
    /// </summary>
    public void baby6()
    {
        charecter1 = 1;
        sixlevelcanvas.SetActive(false);
        over = 1;
      
    }
    /// <summary>
    /// Six-piece picker version, selecting picture 2.
    /// </summary>
    public void sis6()
    {
        charecter1 = 2;
        sixlevelcanvas.SetActive(false);
        over = 1;
    }
    /// <summary>
    /// Six-piece picker version, selecting picture 3.
    /// </summary>
    public void bro6()
    {
        charecter1 = 3;
        sixlevelcanvas.SetActive(false);
        over = 1;
    }
    /// <summary>
    /// Six-piece picker version, selecting picture 4.
    /// </summary>
    public void mom6()
    {
        charecter1 = 4;
        sixlevelcanvas.SetActive(false);
        over = 1;
    }
    /// <summary>
    /// Six-piece picker version, selecting picture 5.
    /// </summary>
    public void dad6()
    {
        charecter1 = 5;
        sixlevelcanvas.SetActive(false);
        over = 1;
    }
    /// <summary>
    /// Performs one six-piece glide step, moving six pieces into the puzzelposition6 slots. The
    /// lerp rate and the handling of over are the same as in brotherpuzzel.
    /// </summary>
    public void brotherpuzzel6()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzelbrother6[0].transform.position = Vector2.Lerp
        (puzzelbrother6[0].transform.position, puzzelposition6[0].transform.position, 10 * Time.deltaTime);


        puzzelbrother6[1].transform.position = Vector2.Lerp
        (puzzelbrother6[1].transform.position, puzzelposition6[1].transform.position, 10 * Time.deltaTime);

        puzzelbrother6[2].transform.position = Vector2.Lerp
        (puzzelbrother6[2].transform.position, puzzelposition6[2].transform.position, 10 * Time.deltaTime);

        puzzelbrother6[3].transform.position = Vector2.Lerp
        (puzzelbrother6[3].transform.position, puzzelposition6[3].transform.position, 10 * Time.deltaTime);

        puzzelbrother6[4].transform.position = Vector2.Lerp
     (puzzelbrother6[4].transform.position, puzzelposition6[4].transform.position, 10 * Time.deltaTime);

        puzzelbrother6[5].transform.position = Vector2.Lerp
        (puzzelbrother6[5].transform.position, puzzelposition6[5].transform.position, 10 * Time.deltaTime);
        over = 2;
    }

    /// <summary>
    /// Same six-piece glide step for the puzzelsister6 pieces.
    /// </summary>
    public void sisterpuzzel6()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzelsister6[0].transform.position = Vector2.Lerp
        (puzzelsister6[0].transform.position, puzzelposition6[0].transform.position, 10 * Time.deltaTime);


        puzzelsister6[1].transform.position = Vector2.Lerp
        (puzzelsister6[1].transform.position, puzzelposition6[1].transform.position, 10 * Time.deltaTime);

        puzzelsister6[2].transform.position = Vector2.Lerp
        (puzzelsister6[2].transform.position, puzzelposition6[2].transform.position, 10 * Time.deltaTime);

        puzzelsister6[3].transform.position = Vector2.Lerp
        (puzzelsister6[3].transform.position, puzzelposition6[3].transform.position, 10 * Time.deltaTime);

        puzzelsister6[4].transform.position = Vector2.Lerp
 (puzzelsister6[4].transform.position, puzzelposition6[4].transform.position, 10 * Time.deltaTime);

        puzzelsister6[5].transform.position = Vector2.Lerp
        (puzzelsister6[5].transform.position, puzzelposition6[5].transform.position, 10 * Time.deltaTime);
        over = 2;
    }

    /// <summary>
    /// Same six-piece glide step for the puzzelmom6 pieces.
    /// </summary>
    public void mompuzzel6()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzelmom6[0].transform.position = Vector2.Lerp
        (puzzelmom6[0].transform.position, puzzelposition6[0].transform.position, 10 * Time.deltaTime);


        puzzelmom6[1].transform.position = Vector2.Lerp
        (puzzelmom6[1].transform.position, puzzelposition6[1].transform.position, 10 * Time.deltaTime);

        puzzelmom6[2].transform.position = Vector2.Lerp
        (puzzelmom6[2].transform.position, puzzelposition6[2].transform.position, 10 * Time.deltaTime);

        puzzelmom6[3].transform.position = Vector2.Lerp
        (puzzelmom6[3].transform.position, puzzelposition6[3].transform.position, 10 * Time.deltaTime);

        puzzelmom6[4].transform.position = Vector2.Lerp
 (puzzelmom6[4].transform.position, puzzelposition6[4].transform.position, 10 * Time.deltaTime);

        puzzelmom6[5].transform.position = Vector2.Lerp
        (puzzelmom6[5].transform.position, puzzelposition6[5].transform.position, 10 * Time.deltaTime);
        over = 2;
    }
    /// <summary>
    /// Same six-piece glide step for the puzzrldad6 pieces.
    /// </summary>
    public void dadpuzzel6()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzrldad6[0].transform.position = Vector2.Lerp
        (puzzrldad6[0].transform.position, puzzelposition6[0].transform.position, 10 * Time.deltaTime);


        puzzrldad6[1].transform.position = Vector2.Lerp
        (puzzrldad6[1].transform.position, puzzelposition6[1].transform.position, 10 * Time.deltaTime);

        puzzrldad6[2].transform.position = Vector2.Lerp
        (puzzrldad6[2].transform.position, puzzelposition6[2].transform.position, 10 * Time.deltaTime);

        puzzrldad6[3].transform.position = Vector2.Lerp
        (puzzrldad6[3].transform.position, puzzelposition6[3].transform.position, 10 * Time.deltaTime);

        puzzrldad6[4].transform.position = Vector2.Lerp
(puzzrldad6[4].transform.position, puzzelposition6[4].transform.position, 10 * Time.deltaTime);

        puzzrldad6[5].transform.position = Vector2.Lerp
        (puzzrldad6[5].transform.position, puzzelposition6[5].transform.position, 10 * Time.deltaTime);
        over = 2;
    }
    /// <summary>
    /// Same six-piece glide step for the puzzrlkid6 pieces.
    /// </summary>
    public void kidpuzzel6()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            inout.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {
            btnclick.Pause();
        }
        puzzrlkid6[0].transform.position = Vector2.Lerp
        (puzzrlkid6[0].transform.position, puzzelposition6[0].transform.position, 10 * Time.deltaTime);


        puzzrlkid6[1].transform.position = Vector2.Lerp
        (puzzrlkid6[1].transform.position, puzzelposition6[1].transform.position, 10 * Time.deltaTime);

        puzzrlkid6[2].transform.position = Vector2.Lerp
        (puzzrlkid6[2].transform.position, puzzelposition6[2].transform.position, 10 * Time.deltaTime);

        puzzrlkid6[3].transform.position = Vector2.Lerp
        (puzzrlkid6[3].transform.position, puzzelposition6[3].transform.position, 10 * Time.deltaTime);

        puzzrlkid6[4].transform.position = Vector2.Lerp
(puzzrlkid6[4].transform.position, puzzelposition6[4].transform.position, 10 * Time.deltaTime);

        puzzrlkid6[5].transform.position = Vector2.Lerp
        (puzzrlkid6[5].transform.position, puzzelposition6[5].transform.position, 10 * Time.deltaTime);
        over = 2;
    }
    /// <summary>
    /// Opens the 4-piece picker and stores 4 in "puzzel", which decides which branches of Update
    /// and next() apply. The voice clip plays half a second later.
    /// </summary>
    public void puzzel4activcanvas()
    {
        fourlevelcanvas.SetActive(true);
        sixlevelcanvas.SetActive(false);
        maincanvas.SetActive(false);
        PlayerPrefs.SetInt("puzzel", 4);
        Invoke("charectervocal", 0.5f);
    }
    /// <summary>
    /// Opens the 6-piece picker and stores 6 in "puzzel" for the same checks.
    /// </summary>
    public void puzzel6activcanvas()
    {
        fourlevelcanvas.SetActive(false);
        sixlevelcanvas.SetActive(true);
        maincanvas.SetActive(false);
        PlayerPrefs.SetInt("puzzel", 6);
        Invoke("charectervocal", 0.5f);
    }

    /// <summary>
    /// Shows the more-games canvas unless "notadsload" is 1; a missing key reads as 0, so the
    /// canvas shows.
    /// </summary>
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
    /// Leaves for build index 1.
    /// </summary>
    public void back()
    {
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Plays the picker voice clip when sound is 0, or pauses it when sound is 1.
    /// </summary>
    public void charectervocal()
    {
        if (PlayerPrefs.GetInt("sound") == 0)
        {
            selectcharecter.Play();
        }
        if (PlayerPrefs.GetInt("sound") == 1)
        {

            selectcharecter.Pause();
        }
    }
    /// <summary>
    /// Counts the tap, hides the particles and the button, and advances the picture for the current
    /// size through the cycle 1, 2, 3, 4, 5, 1. Any value of 5 or more drops by 4, so 7 would
    /// become 3. Update shows the matching obj or obj6 element on the next frame.
    /// </summary>
    public void next()
    {
        counttap = counttap + 1;
        Debug.Log(counttap);
        fullpartical.SetActive(false);
        if (PlayerPrefs.GetInt("puzzel") == 4)
        {
            if (charecter >= 5)
            {
                charecter = charecter - 4;
            }
            else
            {
                charecter = charecter + 1;
            }
        }
        if (PlayerPrefs.GetInt("puzzel") == 6)
        {
            if (charecter1 >= 5)
            {
                charecter1 = charecter1 - 4;
            }
            else
            {
                charecter1 = charecter1 + 1;
            }
        }
        nextbtn.SetActive(false);
    }
    /// <summary>
    /// Spawns a random balloon prefab at point1, then cancels every other queued instatepoint1
    /// call. This keeps the backlog queued by Update from releasing a burst of balloons at once.
    /// </summary>
    public void instatepoint1()
    {
       
        Instantiate(balloons[Random.Range(0, balloons.Length)], point1.transform.position, Quaternion.identity);
              CancelInvoke("instatepoint1");
    }

    /// <summary>
    /// Same as instatepoint1, at point2.
    /// </summary>
    public void instatepoint2()
    {
        
        Instantiate(balloons[Random.Range(0, balloons.Length)], point2.transform.position, Quaternion.identity);
      
        CancelInvoke("instatepoint2");
    }

    /// <summary>
    /// Same as instatepoint1, at point3.
    /// </summary>
    public void instatepoint3()
    {
        
        Instantiate(balloons[Random.Range(0, balloons.Length)], point3.transform.position, Quaternion.identity);
      
        CancelInvoke("instatepoint3");
    }
    /// <summary>
    /// Same as instatepoint1, at point4.
    /// </summary>
    public void instatepoint4()
    {
        
        Instantiate(balloons[Random.Range(0, balloons.Length)], point4.transform.position, Quaternion.identity);
        
        CancelInvoke("instatepoint4");
    }
    /// <summary>
    /// Same as instatepoint1, at point5.
    /// </summary>
    public void instatepoint5()
    {
        
        Instantiate(balloons[Random.Range(0, balloons.Length)], point5.transform.position, Quaternion.identity);
      
        CancelInvoke("instatepoint5");
    }

    /// <summary>
    /// Starts balloon spawning and schedules counterstop eight seconds later. With the two-second
    /// delay in Update, the popup appears about 15 seconds after the completion is detected (2 + 8
    /// + 5).
    /// </summary>
    public void counter()
    {
        count = 1;
        Invoke("counterstop", 8f);
    }

    /// <summary>
    /// Stops Update from queuing balloons, though calls already queued can still spawn one up to
    /// two seconds later. The popup follows five seconds after this call.
    /// </summary>
    public void counterstop()
    {
        count = 2;

        Invoke("goodjobpopups", 5f);

    }

    /// <summary>
    /// Plays the praise clip when sound is 0 and shows the popup, which stays active.
    /// </summary>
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

    /// <summary>
    /// Reloads build index 8.
    /// </summary>
    public void restart()
    {
        Application.LoadLevel(8);
    }

    public void menu()
    {
        Application.LoadLevel(1);
    }
    /// <summary>
    /// Shows the interstitial ad requested in Start, then loads build index 9.
    /// </summary>
    public void nextbtn1()
    {
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showinterstitial();
        Application.LoadLevel(9);
    }
}
