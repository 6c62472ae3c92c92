/*
 * Runs a rising, clickable balloon that scores on the "mom" key. Start sets a random upward speed
 * and makes sure a sprite is shown. Update moves the balloon and, on a left click over its
 * PolygonCollider2D, calls ChangeTheDarnSprite. That method adds 10 points only when the tag is
 * "momballoon" and "activeobject" is 3, and shows sprite3 otherwise. Each click on the balloon
 * schedules its removal after 0.5 seconds, and it is also removed when it reaches an "overballoon"
 * trigger.
 */
using UnityEngine;
using UnityEngine.UI;

public class balloonthree : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    /// <summary>
    /// Set in Start to a random value from 1 to 5.
    /// </summary>
    public float speed;
    /// <summary>
    /// Holds only the last value written to "mom"; it does not carry over between balloons.
    /// </summary>
    public int score = 0;

    // Start is called before the first frame update
    void Start()
    {
        speed = Random.Range(1f, 5f);
        spriteRenderer = GetComponent<SpriteRenderer>();

        // Assign sprite1 only when none is set, because the tap logic compares against sprite1.
        if (spriteRenderer.sprite == null)
        {
            spriteRenderer.sprite = sprite1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(0, speed * Time.deltaTime, 0);
        if (Input.GetMouseButtonDown(0))
        {
            // The mouse position is in pixels, and the main camera converts it to world space for
            // the collider test.
            Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            PolygonCollider2D col = GetComponent<PolygonCollider2D>();
            if (col.OverlapPoint(touchPosition))
            {
                ChangeTheDarnSprite();
            }
        }
    }

    void ChangeTheDarnSprite()
    {
        // Only an untapped balloon changes sprite or touches the score.
        if (spriteRenderer.sprite == sprite1)
        {
            if (this.gameObject.tag == "momballoon")
            {
                // Any other "activeobject" value, including an unset key read as 0, counts as a
                // miss.
                if (PlayerPrefs.GetInt("activeobject") == 3)
                {
                    PlayerPrefs.SetInt("vocal", 1);
                    spriteRenderer.sprite = sprite2;
                    // Example: a stored "mom" of 20 becomes 30.
                    score = PlayerPrefs.GetInt("mom");
                    score = score + 10;
                    PlayerPrefs.SetInt("mom", score);
                    // Sound plays only when "sound" is 0 and is stopped when it is 1.
                    if (PlayerPrefs.GetInt("sound") == 0)
                    {
                        GameObject.Find("tapBalloon").GetComponent<AudioSource>().Play();
                    }
                    
                    if (PlayerPrefs.GetInt("sound") == 1)
                    {
                        GameObject.Find("tapBalloon").GetComponent<AudioSource>().Stop();
                    }
                }
                else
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
            else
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
                // A balloon with another tag always gets sprite3.
                spriteRenderer.sprite = sprite3;
            }
        }
        // This runs after every tap on the collider, whichever branch was taken.
        Invoke("destory", 0.5f);
    }

    public void destory()
    {
        Destroy(this.gameObject);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // The balloon is destroyed at once, without the delay used after a tap.
        if (other.tag == "overballoon")
        {
            Destroy(this.gameObject);
        }
    }
}
