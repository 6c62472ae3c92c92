/*
 * Runs a drawing screen: a press spawns a trail object that follows the pointer across a
 * camera-facing plane, and the color buttons swap the material the trail prefab hands to later
 * strokes. Five page buttons (dad, mom, bro, sis, baby) each show one background, clear every
 * object tagged Trail and count once toward item. When item reaches 5, Update starts a timed chain
 * through counter1 and counterstop that spawns balloons at five points and ends in the good-job
 * popup. The stored "sound" value is read every frame to pause or resume the effect sources, and
 * other buttons load scenes or toggle the screenshot canvas.
 */
using UnityEngine;
using UnityEngine.UI;

public class Paint : MonoBehaviour
{

	/// <summary>
	/// Prefab cloned once per stroke; its TrailRenderer material and sortingOrder are changed in
	/// place, so each change applies only to strokes started afterwards, not to trails already
	/// drawn.
	/// </summary>
	public GameObject trailprefab;

	/// <summary>
	/// Trail of the current stroke: set on press, moved while dragging, and destroyed on release if
	/// the stroke was too short.
	/// </summary>
	GameObject thistrail;

	/// <summary>
	/// World point where the current stroke began, compared on release to drop taps.
	/// </summary>
	Vector3 startpos;

	/// <summary>
	/// Plane facing the camera through this object's position; pointer rays are cast onto it to
	/// turn screen positions into world positions.
	/// </summary>
	Plane objplane;

	/// <summary>
	/// Indexed 0 to 29 by PencilClickEvent and 30 by Start and eraser(), so it needs at least 31
	/// entries.
	/// </summary>
	public Material[] pencilMat;

	public GameObject[] background;

	public Button[] buttonanim;

	public GameObject coloractive;

	public GameObject indication;

	public AudioSource pencilscrach;

	public AudioSource click1;

	public AudioSource click2;

	public AudioSource camerasound;

	public GameObject miancanvas;

	public GameObject screenshotcanvas;

	public GameObject Nextbtn;

	/// <summary>
	/// Count of distinct pages opened, raised by dad() through baby(); Update moves it from 5 to 6
	/// to start the ending.
	/// </summary>
	public int item;

	/// <summary>
	/// These flags let each page count toward item only the first time it is opened.
	/// </summary>
	public bool over1;
	public bool over2;
	public bool over3;
	public bool over4;
	public bool over5;

	public GameObject[] balloons;

	public GameObject point1;
	public GameObject point2;
	public GameObject point3;
	public GameObject point4;
	public GameObject point5;

	/// <summary>
	/// Phase of the ending: 0 before it, 1 while balloons spawn (set by counter1), 2 once
	/// counterstop runs.
	/// </summary>
	public int count;

	public GameObject goodjobpopup;

	public AudioSource goodjob;


	public GameObject moregamecanvas;


	void Start()
	{
		Invoke("bannerads", 3.0f);

		// Needs objects tagged moregamecanvas and ads in the scene; FindWithTag returns null when
		// none exists, and the call after it then throws.
		moregamecanvas = GameObject.FindWithTag("moregamecanvas");
		moregamecanvas.SetActive(false);

		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().requestinterstitial();
		// Strokes start with the same material eraser() sets, until a pencil is picked.
		trailprefab.GetComponent<TrailRenderer>().material = pencilMat[30];
		coloractive.SetActive(false);
		objplane = new Plane(Camera.main.transform.forward * -1, this.transform.position);

		// Assumes at least five backgrounds; only the first stays visible.
		for (int i = 0; i < 5; i++)
			background[i].SetActive(false);

		background[0].SetActive(true);
		indication.SetActive(true);
	}

	void Update()
	{
		// While count is 1 these are queued every frame, but each instatepoint method cancels all
		// pending calls of its own name after spawning, so each point gets about one balloon per
		// delay: point1 every 0.3 s, point3 every 0.5 s, point2 every 1 s, point5 every 1.5 s,
		// point4 every 2 s, for the 8 s count stays at 1.
		if (count == 1)
		{
			Invoke("instatepoint1", 0.3f);
			Invoke("instatepoint2", 1.0f);
			Invoke("instatepoint3", 0.5f);
			Invoke("instatepoint4", 2.0f);
			Invoke("instatepoint5", 1.5f);
		}

		// item reaches 5 only once dad, mom, bro, sis and baby have each been opened, and moves on
		// to 6 here so the ending is queued once. The popup follows about 1 + 8 + 5 = 14 s later,
		// through counter1, counterstop and goodjobpopups.
		if (item == 5)
		{
			Invoke("counter1", 1.0f);
			item = item + 1;
		}

		// A stored sound of 0 resumes the click and camera sources and any other value pauses
		// them; since this runs every frame, a toggle takes effect at once.
		if (PlayerPrefs.GetInt("sound") == 0)
		{
			click1.UnPause();
			click2.UnPause();
			camerasound.UnPause();
		}
		else
		{
			click1.Pause();
			click2.Pause();
			camerasound.Pause();
		}
		// Mouse
		if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Began || Input.GetMouseButtonDown(0))
		{
			// The trail spawns at this object's position and jumps to the pointer on the first
			// drag frame.
			thistrail = Instantiate(trailprefab, this.transform.position, Quaternion.identity);
			Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition); // for 3D use this,May vary
			if (PlayerPrefs.GetInt("sound") == 0)
			{
				pencilscrach.Play();
			}
			else
			{
				pencilscrach.Stop();
			}

			float rayDistance;
			// If the ray misses the plane, startpos keeps its value from the previous stroke.
			if (objplane.Raycast(mouseRay, out rayDistance))
			{
				startpos = mouseRay.GetPoint(rayDistance); // for 3D use this,May vary
			}

		}
		else if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Moved || Input.GetMouseButton(0))
		{

			// Each drag frame moves the trail object to the pointer, and its TrailRenderer draws
			// the path behind it.
			Ray mouseRay = Camera.main.ScreenPointToRay(Input.mousePosition); // for 3D use this,May vary
			float rayDistance;
			if (objplane.Raycast(mouseRay, out rayDistance))
			{
				Vector3 pointPos = mouseRay.GetPoint(rayDistance); // for 3D use this,May vary
				thistrail.transform.position = pointPos;
			}

		}
		else if (Input.touchCount > 0 && Input.GetTouch(0).phase == TouchPhase.Ended || Input.GetMouseButtonUp(0))
		{
			pencilscrach.Stop();

			TrailRenderer trail = trailprefab.GetComponent<TrailRenderer>();
			// Raising the prefab's order puts the next stroke over this one; successive strokes
			// get orders n, n+1, n+2 and so on.
			trail.sortingOrder = trail.sortingOrder + 1;

			// A release less than 0.1 units from where the press landed counts as a tap, and its
			// trail is removed so a tap leaves no mark.
			if (Vector3.Distance(thistrail.transform.position, startpos) < 0.1)
			{
				Destroy(thistrail);
			}
		}
	}



	public void PencilClickEvent(int pencilNo)
	{
		// Every button gets Button true, then the chosen one gets false, which leaves it the only
		// one in that state.
		for (int i = 0; i < buttonanim.Length; i++)
			buttonanim[i].GetComponent<Animator>().SetBool("Button", true);

		// pencilNo is 1-based: 7 selects buttonanim[6] and pencilMat[6]. A value outside
		// 1..buttonanim.Length throws here, and one above 30 changes no material.
		int index = pencilNo - 1;

		buttonanim[index].GetComponent<Animator>().SetBool("Button", false);
		switch (pencilNo)
		{
			case 1:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[0];
					break;
				}
			case 2:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[1];
					break;
				}
			case 3:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[2];
					break;
				}
			case 4:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[3];
					break;
				}
			case 5:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[4];
					break;
				}
			case 6:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[5];
					break;
				}
			case 7:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[6];
					break;
				}
			case 8:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[7];
					break;
				}
			case 9:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[8];
					break;
				}
			case 10:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[9];
					break;
				}
			case 11:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[10];
					break;
				}
			case 12:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[11];
					break;
				}
			case 13:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[12];
					break;
				}
			case 14:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[13];
					break;
				}
			case 15:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[14];
					break;
				}
			case 16:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[15];
					break;
				}
			case 17:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[16];
					break;
				}
			case 18:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[17];
					break;
				}
			case 19:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[18];
					break;
				}
			case 20:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[19];
					break;
				}
			case 21:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[20];
					break;
				}
			case 22:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[21];
					break;
				}
			case 23:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[22];
					break;
				}
			case 24:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[23];
					break;
				}
			case 25:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[24];
					break;
				}
			case 26:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[25];
					break;
				}
			case 27:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[26];
					break;
				}
			case 28:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[27];
					break;
				}
			case 29:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[28];
					break;
				}
			case 30:
				{
					trailprefab.GetComponent<TrailRenderer>().material = pencilMat[29];
					break;
				}
		}
	}

	public void eraser()
	{
		trailprefab.GetComponent<TrailRenderer>().material = pencilMat[30];
	}
	/// <summary>
	/// Counts page 0 once, shows only background 0, and destroys every object tagged Trail so the
	/// page starts blank; mom, bro, sis and baby do the same for backgrounds 1 to 4.
	/// </summary>
	public void dad()
	{

		if (over1 == false)
		{
			item = item + 1;
			over1 = true;
		}

		for (int i = 0; i < background.Length; i++)
			background[i].SetActive(false);

		background[0].SetActive(true);

		GameObject[] trails = GameObject.FindGameObjectsWithTag("Trail");

		for (int i = 0; i < trails.Length; i++)
		{
			Destroy(trails[i]);
		}
	}

	public void mom()
	{


		if (over2 == false)
		{
			item = item + 1;
			over2 = true;
		}

		for (int i = 0; i < background.Length; i++)
			background[i].SetActive(false);

		background[1].SetActive(true);

		GameObject[] trails = GameObject.FindGameObjectsWithTag("Trail");

		for (int i = 0; i < trails.Length; i++)
		{
			Destroy(trails[i]);
		}
	}
	public void bro()
	{


		if (over3 == false)
		{
			item = item + 1;
			over3 = true;
		}

		for (int i = 0; i < background.Length; i++)
			background[i].SetActive(false);

		background[2].SetActive(true);

		GameObject[] trails = GameObject.FindGameObjectsWithTag("Trail");

		for (int i = 0; i < trails.Length; i++)
		{
			Destroy(trails[i]);
		}
	}
	public void sis()
	{


		if (over4 == false)
		{
			item = item + 1;
			over4 = true;
		}

		for (int i = 0; i < background.Length; i++)
			background[i].SetActive(false);

		background[3].SetActive(true);

		GameObject[] trails = GameObject.FindGameObjectsWithTag("Trail");

		for (int i = 0; i < trails.Length; i++)
		{
			Destroy(trails[i]);
		}
	}
	public void baby()
	{


		if (over5 == false)
		{
			item = item + 1;
			over5 = true;
		}

		for (int i = 0; i < background.Length; i++)
			background[i].SetActive(false);

		background[4].SetActive(true);

		GameObject[] trails = GameObject.FindGameObjectsWithTag("Trail");

		for (int i = 0; i < trails.Length; i++)
		{
			Destroy(trails[i]);
		}
	}

	public void moregames()
	{
		// A notadsload of 1 keeps the canvas hidden; Playareascript's Start resets it to 0.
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
	/// Opens the palette with no pencil highlighted, since every animator gets Button true.
	/// </summary>
	public void colorbox()
	{
		indication.SetActive(false);
		coloractive.SetActive(true);
		for (int i = 0; i < buttonanim.Length; i++)
			buttonanim[i].GetComponent<Animator>().SetBool("Button", true);
	}

	public void back()
	{
		Application.LoadLevel(1);
	}
	public void camera()
	{
		// Swaps the main canvas for the screenshot canvas; cross() swaps them back.
		miancanvas.SetActive(false);
		screenshotcanvas.SetActive(true);
	}
	public void cross()
	{
		miancanvas.SetActive(true);
		screenshotcanvas.SetActive(false);
	}
	public void next()
	{
		Application.LoadLevel(5);
	}

	/// <summary>
	/// Spawns a random balloon prefab at point1, then cancels the calls Update queued meanwhile, so
	/// at most one fires per 0.3 s period; the other four work the same way.
	/// </summary>
	public void instatepoint1()
	{
		Instantiate(balloons[Random.Range(0, balloons.Length)], point1.transform.position, Quaternion.identity);
		CancelInvoke("instatepoint1");
	}

	public void instatepoint2()
	{
		Instantiate(balloons[Random.Range(0, balloons.Length)], point2.transform.position, Quaternion.identity);
		CancelInvoke("instatepoint2");
	}

	public void instatepoint3()
	{
		Instantiate(balloons[Random.Range(0, balloons.Length)], point3.transform.position, Quaternion.identity);
		CancelInvoke("instatepoint3");
	}

	public void instatepoint4()
	{
		Instantiate(balloons[Random.Range(0, balloons.Length)], point4.transform.position, Quaternion.identity);
		CancelInvoke("instatepoint4");
	}

	public void instatepoint5()
	{
		Instantiate(balloons[Random.Range(0, balloons.Length)], point5.transform.position, Quaternion.identity);
		CancelInvoke("instatepoint5");
	}

	/// <summary>
	/// Setting count to 1 makes Update queue balloon spawns each frame until counterstop sets it to
	/// 2 eight seconds later.
	/// </summary>
	public void counter1()
	{
		count = 1;
		Invoke("counterstop", 8.0f);
	}

	public void counterstop()
	{
		count = 2;
		Invoke("goodjobpopups", 5.0f);
	}

	public void goodjobpopups()
	{
		// Sound 0 plays the cheer and 1 pauses it; other values do neither, and the popup shows in
		// every case.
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
		Application.LoadLevel(4);
	}

	public void menu()
	{
		Application.LoadLevel(1);
	}

	public void nextbtn1()
	{

		// Shows the interstitial requested in Start before leaving for scene 5.
		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showinterstitial();
		Application.LoadLevel(5);
	}

	public void bannerads()
	{
		// Reached through the Invoke in Start, three seconds after the scene begins.
		GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showbanner();
	}
}
