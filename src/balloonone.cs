/*
 * Moves a balloon upward and lets a click on it score or miss. Only a balloon tagged sisballoon
 * while activeobject is 1 counts: it adds 10 to the stored sis score and shows sprite2, while any
 * other balloon shows sprite3 with the wrong sound. A clicked balloon is removed half a second
 * later, and any balloon is removed on touching an overballoon trigger.
 */
using UnityEngine;

public class balloonone : MonoBehaviour {

	public SpriteRenderer spriteRenderer;
	public Sprite sprite1,sprite2,sprite3;

	public float speed;

	public int score;

	// Use this for initialization
	void Start () {
		// Each balloon rises at its own rate, 1 to 5 units per second, along its local up axis.
		speed = Random.Range (1.0f, 5.0f);
		spriteRenderer = GetComponent<SpriteRenderer> ();
		if (spriteRenderer.sprite == null) {
			spriteRenderer.sprite = sprite1;
		}			
	}

	// Update is called once per frame
	void Update () {

		transform.Translate (0, speed*Time.deltaTime, 0);

		if (Input.GetMouseButtonDown (0)) {
			// z is dropped when the point becomes the Vector2 OverlapPoint takes, so only x and y
			// decide the hit.
			Vector3 touchPosition = Camera.main.ScreenToWorldPoint (Input.mousePosition);
			PolygonCollider2D col = GetComponent<PolygonCollider2D> ();
			if (col.OverlapPoint (touchPosition)) {
				ChangeTheDarnSprite ();
			}
		}
	}

	void ChangeTheDarnSprite()
	{
		// Only a balloon still showing sprite1 changes sprite; later clicks still reschedule
		// destory. A correct click turns a stored sis score of 50 into 60.
		if (spriteRenderer.sprite == sprite1) {
			if (this.gameObject.tag == "sisballoon") {
				if (PlayerPrefs.GetInt ("activeobject") == 1) {
					PlayerPrefs.SetInt ("vocal", 1);
					spriteRenderer.sprite = sprite2;
					score = PlayerPrefs.GetInt ("sis");
					score = score + 10;
					PlayerPrefs.SetInt ("sis", score);
					if (PlayerPrefs.GetInt ("sound") == 0) {
						GameObject.Find ("tapBalloon").GetComponent<AudioSource> ().Play ();
					}	
					if (PlayerPrefs.GetInt ("sound") == 1) {
						GameObject.Find ("tapBalloon").GetComponent<AudioSource> ().Stop ();
					}
				} else {
					if (PlayerPrefs.GetInt ("sound") == 0) {
						GameObject.Find ("Wrong").GetComponent<AudioSource> ().Play ();
						GameObject.Find ("tapBalloon").GetComponent<AudioSource> ().Play ();
					}
					if (PlayerPrefs.GetInt ("sound") == 1) {
						GameObject.Find ("Wrong").GetComponent<AudioSource> ().Stop ();
						GameObject.Find ("tapBalloon").GetComponent<AudioSource> ().Stop ();
					}
					spriteRenderer.sprite = sprite3;
				}
			} else {
				if (PlayerPrefs.GetInt ("sound") == 0) {
					GameObject.Find ("Wrong").GetComponent<AudioSource> ().Play ();
					GameObject.Find ("tapBalloon").GetComponent<AudioSource> ().Play ();
				}
				if (PlayerPrefs.GetInt ("sound") == 1) {
					GameObject.Find ("Wrong").GetComponent<AudioSource> ().Stop ();
					GameObject.Find ("tapBalloon").GetComponent<AudioSource> ().Stop ();
				}
				spriteRenderer.sprite = sprite3;
			}
		}
		Invoke ("destory", 0.5f);
	}

	public void destory()
	{
		Destroy (this.gameObject);
	}

	void OnTriggerEnter2D(Collider2D other) {
		
		if (other.tag == "overballoon") { 
			Destroy (this.gameObject);
		} 
	}
}
