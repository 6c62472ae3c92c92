/*
 * On start, requests a JSON document and, when the request finishes without error, reads the
 * banner and full-screen ad unit ids under key "1" into public fields and logs them.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class admobadsid : MonoBehaviour {

	public JsonData itemdata;
	public string Banner;
	public string fullbanner;

	void Start () {
	
		WWW www = new WWW("http://www.promo-host.example/marketing/app/get_id.php");
		StartCoroutine(WaitForRequest(www));

	}
	
		//jsondata
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		// check for errors
		if (www.error == null)
		{
			itemdata = JsonMapper.ToObject(www.text);
			
			Banner =  itemdata["1"]["ADMOB_Banner"].ToString();
			fullbanner =  itemdata["1"]["ADMOB_FUll"].ToString();

			Debug.Log(Banner);
			Debug.Log(fullbanner);
			
			
			
		}
		else {
			Debug.Log("WWW Error: "+ www.error);
		}    
	}

}
