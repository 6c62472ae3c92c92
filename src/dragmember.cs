using UnityEngine;

/// <summary>
/// A dragged family piece, as dragobject and dragdad are for the baby and dad: a drop within 1 unit
/// of the member's target places a copy on "hand", and any other drop replaces it with a new piece
/// at "babyboxpoint". dragsis, dragbro and dragmom say which member it is.
/// </summary>
public abstract class dragmember : MonoBehaviour
{
    Vector2 screenPos;

    float posx;
    float posy;
    public GameObject instatepoint;
    public GameObject babyboxpoint;
    public GameObject partical;
    public AudioSource babyaudio;
    // Set when a press starts on this item; only such a press drags and drops it.
    bool held;

    // The member's tag, which its target carries; its sound is tagged with it and an "s".
    protected abstract string member { get; }
    // The "settext" value that shows the member's text; the piece lands on "point" and this number.
    protected abstract int settext { get; }
    protected abstract GameObject placed { get; }
    protected abstract GameObject box { get; }

    void Start()
    {
        instatepoint = GameObject.FindWithTag("point" + settext);
        babyboxpoint = GameObject.FindWithTag("babyboxpoint");
        babyaudio = GameObject.FindWithTag(member + "s").GetComponent<AudioSource>();
    }

    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            held = GetComponent<Collider2D>().OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition));
            // The screen-space offset between pointer and piece is kept, as in dragdad.
            screenPos = Camera.main.WorldToScreenPoint(transform.position);
            posx = Input.mousePosition.x - screenPos.x;
            posy = Input.mousePosition.y - screenPos.y;
        }

        if (held && Input.GetMouseButton(0))
        {
            Vector2 curPos = new Vector2(Input.mousePosition.x - posx, Input.mousePosition.y - posy);
            Vector2 worldPos = Camera.main.ScreenToWorldPoint(curPos);
            transform.position = worldPos;
        }

        if (held && Input.GetMouseButtonUp(0))
        {
            if (Vector2.Distance(transform.position, GameObject.FindWithTag(member).transform.position) < 1)
            {
                if (PlayerPrefs.GetInt("sound") == 0)
                {
                    GameObject.Find("Particalsound").GetComponent<AudioSource>().Play();
                }
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    GameObject.Find("Particalsound").GetComponent<AudioSource>().Stop();
                }
                GameObject copy = Instantiate(placed, instatepoint.transform.position, Quaternion.identity);
                copy.transform.parent = GameObject.FindWithTag("hand").transform;
                copy.GetComponent<dragmember>().enabled = false;
                if (PlayerPrefs.GetInt("sound") == 0)
                {
                    babyaudio.Play();
                }
                if (PlayerPrefs.GetInt("sound") == 1)
                {
                    babyaudio.UnPause();
                }
                Instantiate(partical, instatepoint.transform.position, Quaternion.identity);
                Destroy(GameObject.FindWithTag(member));
                Destroy(this.gameObject);
                PlayerPrefs.SetInt("instateobjects", 1);
                PlayerPrefs.SetInt("settext", settext);
            }
            else
            {
                transform.position = Vector2.Lerp(transform.position, GameObject.Find("boxpoint").transform.position, 1f * Time.deltaTime);
                Instantiate(box, babyboxpoint.transform.position, Quaternion.identity);
                Destroy(this.gameObject);
            }
        }
    }
}
