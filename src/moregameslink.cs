/*
 * Shows a more-games panel of up to ten entries fetched as a JSON list. data builds the list URL
 * from the appid of the moregames component on the object tagged More and starts WaitForRequest;
 * on success Processjson copies each entry's icon URL, title, description and link into the slot
 * fields and Text arrays, then calls that slot's imgN. Each imgN downloads the slot's icon, and
 * its WaitForRequestN shows ads[N-1] with the texture. The redirect buttons open stored links,
 * cross hides the panel and restart reloads the first scene. title, description and ads need at
 * least as many elements as slots filled.
 */
using UnityEngine;
using System.Collections;
using LitJson;
using System.Collections.Generic;
using UnityEngine.UI;
public class moregameslink : MonoBehaviour {

	/// <summary>
	/// Icon URL for slot 0; view1 to view9 hold slots 1 to 9, and each imgN reads its field, so
	/// Processjson sets it before calling imgN.
	/// </summary>
	public string view;
	public string view1;
	public string view2;
	public string view3;
	public string view4;
	public string view5;
	public string view6;
	public string view7;
	public string view8;
	public string view9;

	/// <summary>
	/// Title labels indexed by slot; Processjson writes element N for every slot it fills, so an
	/// array shorter than the list throws.
	/// </summary>
	public Text[] title;

	/// <summary>
	/// Description labels indexed by slot, with the same length rule as title.
	/// </summary>
	public Text[] description;

	/// <summary>
	/// Store link for slot 0; links1 to links9 hold slots 1 to 9 and are opened by the matching
	/// redirect method.
	/// </summary>
	public string links;
	public string links1;
	public string links2;
	public string links3;
	public string links4;
	public string links5;
	public string links6;
	public string links7;
	public string links8;
	public string links9;

	public GameObject morecanvas;

	/// <summary>
	/// Icon slots; each element needs a RawImage component and is activated only once its icon has
	/// downloaded.
	/// </summary>
	public GameObject[] ads;


	// Use this for initialization
	void Start () {
		// moregames asks for the list (data) once it has the package id, and the list loads the
		// images.
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	/// <summary>
	/// Parses the list response and fills slots in order from the first entry, stopping at the
	/// first index the list lacks.
	/// </summary>
	void Processjson(string jsonString)
	{
		JsonData jsondata = JsonMapper.ToObject(jsonString);
		parseJSON info = new parseJSON();
		// Four parallel lists; index m in each refers to the same entry, which the slot code below
		// relies on.
		info.but_title = new System.Collections.ArrayList();
		info.but_image = new System.Collections.ArrayList();
		info.applink = new System.Collections.ArrayList();
		info.description = new System.Collections.ArrayList();


		// Every entry under data must carry app_icon, app_title, app_link and app_description;
		// each value is stored in its string form.
		for(int m=0; m<jsondata["data"].Count;m++)
		{
			info.but_image.Add(jsondata["data"][m]["app_icon"].ToString());
			info.but_title.Add(jsondata["data"][m]["app_title"].ToString());
			info.applink.Add(jsondata["data"][m]["app_link"].ToString());
			info.description.Add(jsondata["data"][m]["app_description"].ToString());
		}

		// A list of fewer than ten games fills the first slots and leaves the rest as they are;
		// each filled slot then loads its image.
		if (info.but_image.Count < 1) return;
		// Example: a list of three entries fills slots 0 to 2, calling img1 to img3, and returns
		// at the Count < 4 check; an empty list returns before slot 0.
		view = info.but_image[0].ToString();
		title[0].text = info.but_title[0].ToString();
		description[0].text = info.description[0].ToString();
		links = info.applink[0].ToString();	
		// Called only after view is set, because img1 reads that field.
		img1();
		
		if (info.but_image.Count < 2) return;
		view1 = info.but_image[1].ToString();
		title[1].text = info.but_title[1].ToString();
		description[1].text = info.description[1].ToString();
		links1 = info.applink[1].ToString();	
		img2();
		
		if (info.but_image.Count < 3) return;
		view2 = info.but_image[2].ToString();
		title[2].text = info.but_title[2].ToString();
		description[2].text = info.description[2].ToString();
		links2 = info.applink[2].ToString();	
		img3();
		
		if (info.but_image.Count < 4) return;
		view3 = info.but_image[3].ToString();
		title[3].text = info.but_title[3].ToString();
		description[3].text = info.description[3].ToString();
		links3 = info.applink[3].ToString();	
		img4();
		
		if (info.but_image.Count < 5) return;
		view4 = info.but_image[4].ToString();
		title[4].text = info.but_title[4].ToString();
		description[4].text = info.description[4].ToString();
		links4 = info.applink[4].ToString();	
		img5();
		
		if (info.but_image.Count < 6) return;
		view5 = info.but_image[5].ToString();
		title[5].text = info.but_title[5].ToString();
		description[5].text = info.description[5].ToString();
		links5 = info.applink[5].ToString();	
		img6();
		
		if (info.but_image.Count < 7) return;
		view6 = info.but_image[6].ToString();
		title[6].text = info.but_title[6].ToString();
		description[6].text = info.description[6].ToString();
		links6 = info.applink[6].ToString();	
		img7();
		
		if (info.but_image.Count < 8) return;
		view7 = info.but_image[7].ToString();
		title[7].text = info.but_title[7].ToString();
		description[7].text = info.description[7].ToString();
		links7 = info.applink[7].ToString();	
		img8();
		
		if (info.but_image.Count < 9) return;
		view8 = info.but_image[8].ToString();
		title[8].text = info.but_title[8].ToString();
		description[8].text = info.description[8].ToString();
		links8 = info.applink[8].ToString();	
		img9();
		
		if (info.but_image.Count < 10) return;
		view9 = info.but_image[9].ToString();
		title[9].text = info.but_title[9].ToString();
		description[9].text = info.description[9].ToString();
		links9 = info.applink[9].ToString();
		// Entries past the tenth are parsed into the lists but never shown.
		img10();
	}

	/// <summary>
	/// Starts loading the panel; needs an active object tagged More with a moregames component,
	/// whose appid is sent in the query. The request runs as a coroutine, so the slots fill later.
	/// </summary>
	public void data()
	{
		string fetchads = "http://moregames.example/games/index.php/json/app_list_filter?current_game="+GameObject.FindWithTag("More").GetComponent<moregames>().appid+"&user_id=12&app_type=2&limit=all";
		WWW www = new WWW(fetchads);
		StartCoroutine(WaitForRequest(www));

	}
	
	/// <summary>
	/// yield return on the WWW resumes the coroutine once the download has finished.
	/// </summary>
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{			
			// notadsload holds 0 after a successful list or first-icon request and 1 after a
			// failed one; only this coroutine and WaitForRequest1 write it.
			PlayerPrefs.SetInt ("notadsload",0);
			Processjson(www.data);
		}
		else 
		{
			// On failure no slot is filled, so the panel keeps whatever it showed before.
			PlayerPrefs.SetInt ("notadsload",1);
			Debug.Log ("ERROR: " + www.error);
		}
	}
	/// <summary>
	/// Button handler for slot 0; redirect1 to redirect9 do the same for links1 to links9.
	/// </summary>
	public void redirect()
	{
		Application.OpenURL(links);
	}
	public void redirect1()
	{
		Application.OpenURL(links1);
	}
	public void redirect2()
	{
		Application.OpenURL(links2);
	}
	public void redirect3()
	{
		Application.OpenURL(links3);
	}
	public void redirect4()
	{
		Application.OpenURL(links4);
	}
	public void redirect5()
	{
		Application.OpenURL(links5);
	}
	public void redirect6()
	{
		Application.OpenURL(links6);
	}
	public void redirect7()
	{
		Application.OpenURL(links7);
	}
	public void redirect8()
	{
		Application.OpenURL(links8);
	}
	public void redirect9()
	{
		Application.OpenURL(links9);
	}
	public void cross()
	{
		morecanvas.SetActive(false);

	}

	public void restart()
	{
		// Loads the scene at build index 0.
		Application.LoadLevel (0);
	}

	public void img1()
	{
		// Reads view from the moregameslink on the object tagged More, which is this instance when
		// the component sits on that object; Processjson must have set it first.
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest1(www));

	}

	IEnumerator WaitForRequest1(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			PlayerPrefs.SetInt ("notadsload",0);
			// The slot is shown only after a successful download, so a failed icon leaves its
			// GameObject as it was while its title and description are already set.
			ads[0].SetActive (true);
			ads[0].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			PlayerPrefs.SetInt ("notadsload",1);
			Debug.Log("WWW Error: "+ www.error);
		}
	}


	/// <summary>
	/// Same as img1 for slot 1; img3 to img10 follow the pattern, each reading the next view field.
	/// </summary>
	public void img2()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view1;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest2(www));
		
	}
	
	/// <summary>
	/// Unlike WaitForRequest1, this and the later icon coroutines leave notadsload untouched, so
	/// their failures only log.
	/// </summary>
	IEnumerator WaitForRequest2(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[1].SetActive (true);
			ads[1].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
	public void img3()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view2;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest3(www));
		
	}
	
	IEnumerator WaitForRequest3(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[2].SetActive (true);
			ads[2].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
	public void img4()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view3;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest4(www));
		
	}
	
	IEnumerator WaitForRequest4(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[3].SetActive (true);
			ads[3].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
	public void img5()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view4;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest5(www));
		
	}
	
	IEnumerator WaitForRequest5(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[4].SetActive (true);
			ads[4].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
	public void img6()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view5;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest6(www));
		
	}
	
	IEnumerator WaitForRequest6(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[5].SetActive (true);
			ads[5].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
	public void img7()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view6;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest7(www));
		
	}
	
	IEnumerator WaitForRequest7(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[6].SetActive (true);
			ads[6].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
	public void img8()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view7;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest8(www));
		
	}
	
	IEnumerator WaitForRequest8(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[7].SetActive (true);
			ads[7].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
	public void img9()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view8;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest9(www));
		
	}
	
	IEnumerator WaitForRequest9(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[8].SetActive (true);
			ads[8].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
	public void img10()
	{
		
		string imageURL = GameObject.FindWithTag("More").GetComponent<moregameslink>().view9;
		
		WWW www = new WWW(imageURL);
		StartCoroutine(WaitForRequest10(www));
		
	}
	
	/// <summary>
	/// Last slot; fills ads[9], so ads needs ten elements for a full list.
	/// </summary>
	IEnumerator WaitForRequest10(WWW www)
	{
		yield return www;
		
		// check for errors
		if (www.error == null)
		{
			ads[9].SetActive (true);
			ads[9].GetComponent<RawImage>().texture = www.texture;
		}
		else 
		{
			Debug.Log("WWW Error: "+ www.error);
		}
	}
}
