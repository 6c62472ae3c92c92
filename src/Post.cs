/*
 * Loads one promotional ad through three chained web requests, each started only after the
 * previous one succeeds. Start hides ads and BlackScreen and asks for an id JSON. Its category id
 * feeds done2's one-item app list request, which stores the item's image URL in description and
 * its link in applink. done then downloads that image and shows it. cross and redirect are public
 * for outside callers, such as UI buttons. Only a failed image download is retried; a failure in
 * the first two requests is just logged.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using LitJson;
 
public class Post : MonoBehaviour {

    public JsonData itemdata;
    public string appid;
    public GameObject ads;
    public GameObject BlackScreen;
    public string description;
    public string applink;
    public string appnumber;


    void Start () {

		WWW www = new WWW("http://www.promo-host.example/marketing/app/get_id.php");
		StartCoroutine(WaitForRequest(www));
        ads.SetActive(false);
        BlackScreen.SetActive(false);


    }
 		
	//jsondata
	IEnumerator WaitForRequest(WWW www)
	{
		yield return www;
		// check for errors
		if (www.error == null)
		{
			itemdata = JsonMapper.ToObject(www.text);
			
			
			
			// Indexes the top-level object by the string key "1", not by array position, so the
			// response must hold an entry "1" with initialAdCategoryId.
			appid =  itemdata["1"]["initialAdCategoryId"].ToString();
            Debug.Log(appid);
            // The app list is asked for once the category id is here.
            Invoke("done2",2f);
			
			
			
		}
		else {
			Debug.Log("WWW Error: "+ www.error);
		}    
	}

    public void done()
    {
       
        WWW w = new WWW(description);
        StartCoroutine(WaitForImage(w));

    }

    IEnumerator WaitForImage(WWW www)
    {
        yield return www;
        // check for errors
        if (www.error == null)
        {
            ads.SetActive(true);
            BlackScreen.SetActive(true);

            // ads must carry a RawImage component; the texture is set only after both objects are
            // made visible.
            ads.GetComponent<RawImage>().texture = www.texture;
            
        }
        else {
            Debug.Log("WWW Error: "+ www.error);
            // Retries every 3 s for as long as the download keeps failing, with no limit.
            Invoke("done",3f);
        }    

    }

    public void cross()
    {

        BlackScreen.SetActive(false);
        // Destroys ads instead of hiding it, so the ad cannot be shown again in this scene.
        Destroy(ads);
    }
    public void redirect()
    {

        Application.OpenURL(applink);

    }
    IEnumerator WaitForAppList(WWW www)
    {
        yield return www;
        // check for errors
        if (www.error == null)
        {
            itemdata = JsonMapper.ToObject(www.text);

            // Reads the first element of the returned array; because of limit=1 it is the only
            // element.
            description =  itemdata[0]["Landscape Image"].ToString();
            applink = itemdata[0]["app_link"].ToString();

            Debug.Log(applink);
            // The image is asked for once its URL is here, about 3 s after Start.
            Invoke("done",1f);

        }
        else
        {
            Debug.Log("WWW Error: " + www.error);
        }
    }

    public void done2()
    {
        Debug.Log("Posting JSON...");
        appnumber = appid;
        Debug.Log(appnumber);
        // With appid "7" the request ends in category_id=7&limit=1.
        string url = "http://promo-host.example/game/index.php/json/app_list?app_type=2&category_id=" +appnumber;
        string limit = "&limit=" + "1";

        Debug.Log(url);

        WWW w = new WWW(url + limit);


        StartCoroutine(WaitForAppList(w));

    }

}
