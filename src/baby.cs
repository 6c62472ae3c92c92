using UnityEngine;

public class baby : MonoBehaviour {

	public GameObject babyinstate;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetMouseButtonDown(0))
		{
			Vector2 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			BoxCollider2D col = GetComponent<BoxCollider2D>();

			// Only this object's own BoxCollider2D is tested, so overlapping copies all react to
			// one click.
			if (col.OverlapPoint(touchPosition))
			{
				Instantiate(babyinstate,touchPosition,Quaternion.identity);
				Destroy(gameObject);
			}
		}
	}
}
