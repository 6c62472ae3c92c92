/*
 * Makes a balloon rise at a random speed and react when a click lands inside its polygon collider.
 * Start picks the speed and a fallback sprite, and Update moves the balloon each frame and
 * hit-tests each left click. ChangeTheDarnSprite uses the tag and the shared PlayerPrefs key
 * "activeobject" to choose either sprite2 plus 10 points on the "baby" score or sprite3. It then
 * schedules destory. Other scripts share state with this one only through PlayerPrefs keys and
 * scene objects found by name.
 */
using UnityEngine;
using UnityEngine.UI;

public class balloons : MonoBehaviour
{
    public SpriteRenderer spriteRenderer;
    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;
    /// <summary>
    /// Units per second, overwritten in Start, so any Inspector value is lost.
    /// </summary>
    public float speed;
    /// <summary>
    /// Working copy only, reloaded from PlayerPrefs before each increment.
    /// </summary>
    public int score = 0;

    // Start is called before the first frame update
    void Start()
    {
        speed = Random.Range(1f, 5f);
        spriteRenderer = GetComponent<SpriteRenderer>();

        // A sprite set in the editor is kept, but taps only react while the sprite equals sprite1.
        if (spriteRenderer.sprite == null)
        {
            spriteRenderer.sprite = sprite1;
        }
    }

    // Update is called once per frame
    void Update()
    {
        // At speed 3 the balloon rises about 3 units per second, whatever the frame rate.
        transform.Translate(0, speed * Time.deltaTime, 0);
        if (Input.GetMouseButtonDown(0))
        {
            Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);

            PolygonCollider2D col = GetComponent<PolygonCollider2D>();
            // Every balloon runs this test on the same click, so only those containing the point
            // respond.
            if (col.OverlapPoint(touchPosition))
            {
                ChangeTheDarnSprite();
            }
        }
    }

    void ChangeTheDarnSprite()
    {
        // After the first tap the sprite is no longer sprite1, so later taps only reschedule
        // destruction.
        if (spriteRenderer.sprite == sprite1)
        {
            if (this.gameObject.tag == "babyballoon")
            {
                // Points need both the "babyballoon" tag and "activeobject" equal to 0.
                if (PlayerPrefs.GetInt("activeobject") == 0)
                {
                    PlayerPrefs.SetInt("vocal", 1);
                    spriteRenderer.sprite = sprite2;
                    // Example: a stored "baby" of 30 becomes 40.
                    score = PlayerPrefs.GetInt("baby");
                    score = score + 10;
                    PlayerPrefs.SetInt("baby", score);
                    // A "sound" value of 0 plays, 1 stops, and any other value does neither.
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
                spriteRenderer.sprite = sprite3;
            }
        }
        // The half-second delay keeps the new sprite visible, and the string must match the method
        // name exactly.
        Invoke("destory", 0.5f);
    }

    public void destory()
    {
        Destroy(this.gameObject);
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Touching a trigger tagged "overballoon" removes the balloon at once, with no score
        // change.
        if (other.tag == "overballoon")
        {
            Destroy(this.gameObject);
        }
    }
}
