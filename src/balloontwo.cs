/*
 * Makes a balloon that rises at a random speed and reacts to a tap on its polygon collider. A tap
 * on a balloon still showing sprite1 checks its tag and the stored activeobject setting. The
 * matching case adds 10 to the score in PlayerPrefs and shows sprite2; any other case shows
 * sprite3 and plays a wrong cue. Every tap that hits then schedules removal after 0.5 s, and
 * touching an overballoon trigger removes the balloon at once.
 */
using UnityEngine;
using UnityEngine.UI;
public class balloontwo : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    public float speed;
    public int score;
    // Start is called before the first frame update
    void Start()
    {
         // Each balloon gets its own rise speed, from 1 to 5 world units per second.
         speed = Random.Range(1f, 5f);
       spriteRenderer = GetComponent<SpriteRenderer> ();
       if (spriteRenderer.sprite == null)
       {
           spriteRenderer.sprite = sprite1;
       }
     
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, speed * Time.deltaTime, 0);
        // Every balloon checks every click. OverlapPoint uses only the x and y of the world point,
        // so the z that comes from the camera is ignored.
        if (Input.GetMouseButtonDown(0))
        {
         Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            PolygonCollider2D col = GetComponent<PolygonCollider2D>();
            // If the collider holds the point where we touched...
            if (col.OverlapPoint(touchPosition))
            {
                ChangeTheDarnSprite();     
            }
        }
       

    }


    void ChangeTheDarnSprite()
    {
        // Only a balloon still on sprite1 can score, so repeat taps after the sprite has changed
        // skip the scoring.
        if (spriteRenderer.sprite == sprite1)
        {
            if(this.gameObject.tag=="broballoon")
            {
               if(PlayerPrefs.GetInt("activeobject")==2)
                {
                    PlayerPrefs.SetInt("vocal",1);
                    spriteRenderer.sprite = sprite2;
                    // The score is read, raised and written back: a stored bro of 30 becomes 40.
                    score = PlayerPrefs.GetInt("bro");
                    score = score + 10;
                    PlayerPrefs.SetInt("bro", score);
                    // A sound setting of 0 plays the cue and 1 stops it; any other value does
                    // neither.
                    if (PlayerPrefs.GetInt("sound") == 0)
                    {
                        GameObject.Find("tapBalloon").GetComponent<AudioSource>().Play();
                    }
                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        GameObject.Find("tapBalloon").GetComponent<AudioSource>().Stop();
                    }
                }
                else if(PlayerPrefs.GetInt("activeobject")!=2)
                {
                    if (PlayerPrefs.GetInt("sound") == 0)
                    {
                        GameObject.Find("Wrong").GetComponent<AudioSource>().Play();
                        GameObject.Find("tapBalloon").GetComponent<AudioSource>().Play();
                    }
                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        GameObject.Find("Wrong").GetComponent<AudioSource>().Stop();
                        GameObject.Find("tapBalloon").GetComponent<AudioSource>().Stop();
                    }
                    spriteRenderer.sprite = sprite3;
                }
            }
            else if(this.gameObject.tag !="broballoon")
            {
                if (PlayerPrefs.GetInt("sound") == 0)
                {
                    GameObject.Find("Wrong").GetComponent<AudioSource>().Play();
                    GameObject.Find("tapBalloon").GetComponent<AudioSource>().Play();
                }
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    GameObject.Find("Wrong").GetComponent<AudioSource>().Stop();
                    GameObject.Find("tapBalloon").GetComponent<AudioSource>().Stop();
                }
                spriteRenderer.sprite = sprite3;
            }
            
        }
        // This runs on every tap that hits, including later taps on a balloon that has already
        // changed, and each one queues another destory call.
        Invoke("destory", 0.5f);
    }

    public void destory()
    {
        Destroy(this.gameObject);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
      if(other.tag=="overballoon")
        {
            Destroy(this.gameObject);
        }
    }

}
