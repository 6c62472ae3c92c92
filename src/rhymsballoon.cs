/*
 * Makes a balloon that rises at a random speed. A click on its polygon collider swaps sprite1 for
 * sprite2 and plays the tap sound when "sound" is 0. Half a second later the balloon is destroyed.
 */
using UnityEngine;

public class rhymsballoon : MonoBehaviour
{
    public SpriteRenderer spriteRenderer; 
    public Sprite sprite1; 
    public  Sprite sprite2;
    public float speed;
    // Use this for initialization
    void Start()
    {
       
       

        // Upward speed in units per second, picked once between 1 and 5.
        speed = Random.Range(1f, 5f);
     

        if (spriteRenderer.sprite == null)
        {
            spriteRenderer.sprite = sprite1; 
        }

    }
    
    // Update is called once per frame
    void Update()
    {
     transform.Translate(0,speed*Time.deltaTime,0);

       // Every balloon tests every click against its own collider, so only one under the pointer
       // reacts.
       if (Input.GetMouseButtonDown(0))
        {
   Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
       PolygonCollider2D col = this.GetComponent<PolygonCollider2D>();

     if(col.OverlapPoint(touchPosition))
            {
     ChangeTheDarnSprite();
            }
        }
    
    }
     void ChangeTheDarnSprite()
            {
                if (spriteRenderer.sprite == sprite1)
                {
spriteRenderer.sprite = sprite2;
if (PlayerPrefs.GetInt("sound") == 0)
    {
        GameObject.Find("tapBalloon").GetComponent<AudioSource>().Play();
    }
    if (PlayerPrefs.GetInt("sound") == 1)
    {
        GameObject.Find("tapBalloon").GetComponent<AudioSource>().Stop();
    }
                }
               
                    // Runs even when the sprite was already sprite2, so any hit schedules removal.
                    Invoke("destory",0.5f);
            }
    public void destory()
    {
       
        Destroy(gameObject);
    }
}
