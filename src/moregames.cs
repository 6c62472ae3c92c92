/*
 * On Start, fetches the same id JSON as Post and stores the moreAdPackage of entry "1" in appid.
 * It records success or failure in PlayerPrefs, then calls data on the sibling moregameslink
 * component.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using LitJson;

public class moregames : MonoBehaviour {

	public JsonData itemdata;
	public string appid;

	void Start () {
       packegname();
        
	}
	
	// Update is called once per frame
	void Update () {
		
	}
   
   
	//jsondata
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		// check for errors
		if (www.error == null)
		{
            // notadsload is 0 after a successful response and 1 after an error.
            PlayerPrefs.SetInt("notadsload", 0);
            itemdata = JsonMapper.ToObject(www.text);
			
			
			
			appid =  itemdata["1"]["moreAdPackage"].ToString();
			// Runs only on success, after appid is set.
			GetComponent<moregameslink>().data();
		
			
			
		}
		else {
            PlayerPrefs.SetInt("notadsload", 1);
            Debug.Log("WWW Error: "+ www.error);
		}    
	}

	
	public void packegname()
	{

        WWW www = new WWW("http://www.promo-host.example/marketing/app/get_id.php");
		StartCoroutine(WaitForRequest(www));
		
	}

}
