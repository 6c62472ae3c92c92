/*
 * Makes a draggable piece. Pressing inside its box collider lets the pointer pull it along. On
 * release it either locks onto point, adding one to the "next" preference with particles and
 * sound, or snaps back to point2.
 */
using UnityEngine;

public class legscript : MonoBehaviour
{
    private Vector2 dist;
    private float posx;
    private float posy;
    public GameObject point;
    public GameObject point2;
    public AudioSource[] vocals;
    public GameObject particals;
    public int count;
    public int activenextbtn;
    private float distance;
    
    // Use this for initialization
    void Start()
    {
       
    }
	
    // Update is called once per frame
    void Update()
    {
    
    }
    
    void OnMouseDown()
    {
        
        // The Vector3 from ScreenToWorldPoint is narrowed to a Vector2, so z is dropped before the
        // 2D overlap test.
        Vector2 vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        
        BoxCollider2D col = GetComponent<BoxCollider2D>();
        
        if (col.OverlapPoint(vec))
        {
            // Widening the box to 10×10 keeps the drag's OverlapPoint check passing when the
            // pointer runs ahead of the piece; OnMouseUp shrinks it back to 1×1.
            col.size = new Vector2(10.0f, 10.0f);
            // With t = 10 × deltaTime, about a sixth of the gap is closed per frame at 60 fps.
            transform.position = Vector3.Lerp(transform.position, vec, 10f * Time.deltaTime);
            GetComponent<BoxCollider2D>().isTrigger = true;
        }
    }
    
    void OnMouseDrag()
    {        
        Vector2 vec = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        
        BoxCollider2D col = GetComponent<BoxCollider2D>();
        
        if (col.OverlapPoint(vec))
        {
            transform.position = Vector3.Lerp(transform.position, vec, 10f * Time.deltaTime);
        }
    }
    void OnMouseUp()
    {
        
        BoxCollider2D c = GetComponent<BoxCollider2D>();
        c.size = new Vector2(1.0f, 1.0f);
        // Lerp clamps t = 5 to 1, so both branches place the piece exactly on the target point.
        float t = 5f;
        
        // Counts as placed only when released within 2 world units of point.
        if (Vector2.Distance(transform.position, point.transform.position) < 2)
        {
            activenextbtn = PlayerPrefs.GetInt("next");
            activenextbtn = activenextbtn+1;
            PlayerPrefs.SetInt("next", activenextbtn);
            Instantiate(particals, transform.position, Quaternion.identity);
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                vocals[Random.Range(0, vocals.Length)].Play();
            }
            if(PlayerPrefs.GetInt("sound")==1)
            {
            for (int i = 0; i < vocals.Length; i++)
            {
                vocals[i].Stop();
            }
            }
            
            if (PlayerPrefs.GetInt("sound") == 0)
            {
                GameObject.Find("Particalsound").GetComponent<AudioSource>().Play();
            }
            if (PlayerPrefs.GetInt("sound") == 1)
            {
                GameObject.Find("Particalsound").GetComponent<AudioSource>().UnPause();
            }
            transform.position = Vector2.Lerp(transform.position, point.transform.position, t);
            // Turning off this script and its collider stops further mouse events, so a placed
            // piece stays put and is counted once.
            GetComponent<legscript>().enabled = false;
            GetComponent<BoxCollider2D>().enabled = false;
        }
        else
        {
            transform.position = Vector2.Lerp(transform.position, point2.transform.position, t);
        }
    }
}
