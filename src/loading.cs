/*
 * Shows an interstitial ad, then six seconds later loads, asynchronously, the scene whose index
 * the "level" preference holds.
 */
using UnityEngine;
using System.Collections;

public class loading : MonoBehaviour
{
    private bool loadscene;
    [SerializeField]
    private int scene;
    private int item;
    
    // Use this for initialization
    void Start()
    {
        scene = PlayerPrefs.GetInt("level");
        GameObject.FindWithTag("ads").GetComponent<GoogleMobileAdsDemoScript>().showinterstitial();
    }
    
    // Update is called once per frame
    void Update()
    {
        
        if (!loadscene)
        {
            // The flag is set before starting, so the coroutine launches only once across frames.
            loadscene = true;
            StartCoroutine("loadnewscene");
        }
    
    }
    IEnumerator loadnewscene()
    {
        yield return new WaitForSeconds(6);
        AsyncOperation async = Application.LoadLevelAsync(scene);
        // Yields one frame at a time until the load completes.
        while (!async.isDone)
        {
            yield return null;
        }
    }
}
