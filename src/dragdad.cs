/*
 * Lets the player drag this item and drop it onto the object tagged dad. When it is released close
 * enough, a copy of the daddy prefab is placed at the point5 marker under the hand object. Sounds
 * play, a particle effect spawns, PlayerPrefs flags are set, and both the target and this item are
 * removed. A release anywhere else spawns daddybox at the babyboxpoint marker and removes this
 * item.
 */
using UnityEngine;

public class dragdad : MonoBehaviour
{
    Vector2 screenPos;

    float posx;
    float posy;
    public int count;
    public GameObject daddy;
    public GameObject instatepoint;
    public GameObject daddybox;
    public GameObject babyboxpoint;
    public GameObject partical;
    public AudioSource babyaudio;
    // Set when a press starts on this item; only such a press drags and drops it.
    bool held;
    // Start is called before the first frame update
    void Start()
    {
        // These tagged lookups run once, so the marker and audio objects must already exist when
        // this item starts.
        instatepoint = GameObject.FindWithTag("point5");
        babyboxpoint =GameObject.FindWithTag("babyboxpoint");
        babyaudio = GameObject.FindWithTag("dads").GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {

        if (Input.GetMouseButtonDown(0))
        {
            held = GetComponent<Collider2D>().OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));

            screenPos = Camera.main.WorldToScreenPoint(transform.position);

            // Storing the pointer's pixel offset from the item keeps the item from jumping. With
            // the item at (400, 300) and a press at (410, 320), the offset is (10, 20), so a
            // pointer at (500, 500) puts the item at (490, 480).
            posx = Input.mousePosition.x - screenPos.x;

            posy = Input.mousePosition.y - screenPos.y;

        }



        if (held && Input.GetMouseButton(0))
        {

            Vector2 curPos = new Vector2(Input.mousePosition.x - posx, Input.mousePosition.y - posy);

            Vector2 worldPos = Camera.main.ScreenToWorldPoint(curPos);

            // Assigning a Vector2 sets z to 0.
            transform.position = worldPos;

        }

        if (held && Input.GetMouseButtonUp(0))
        {
            // This runs only on the release of a press that began on this item.
            if (Vector2.Distance(transform.position, GameObject.FindWithTag("dad").transform.position) < 1)
            {
                if (PlayerPrefs.GetInt("sound") == 0)
                {
                    GameObject.Find("Particalsound").GetComponent<AudioSource>().Play();
                }
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    GameObject.Find("Particalsound").GetComponent<AudioSource>().Stop();
                }
                GameObject copy = Instantiate(daddy, instatepoint.transform.position, Quaternion.identity);
                copy.transform.parent = GameObject.FindWithTag("hand").transform;
                // The copy's dragdad is disabled so the placed figure no longer follows later
                // drags.
                copy.GetComponent<dragdad>().enabled=false;
                if (PlayerPrefs.GetInt("sound") == 0)
                {
                    babyaudio.Play();
                }
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    babyaudio.UnPause();
                }
                Instantiate(partical, instatepoint.transform.position, Quaternion.identity);
               
                Destroy(GameObject.FindWithTag("dad"));
                // Destroy takes effect at the end of the frame, so the PlayerPrefs writes below
                // still run.
                Destroy(this.gameObject);
                PlayerPrefs.SetInt("instateobjects", 1);
                PlayerPrefs.SetInt("settext", 5);
            }
            else
            {
                transform.position = Vector2.Lerp(transform.position, GameObject.Find("boxpoint").transform.position, 1f * Time.deltaTime);
                Instantiate(daddybox, babyboxpoint.transform.position, Quaternion.identity);
                Destroy(this.gameObject);
            }
        }
    }
}
