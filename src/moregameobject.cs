/*
 * Keeps a single copy of its GameObject alive across scene loads.
 */
using UnityEngine;

public class moregameobject : MonoBehaviour {
    public static bool exist = false;
    // Use this for initialization
    void Start () {
	    
	}
    void Awake()
    {
        // exist is static, so after the first Awake it stays true, and every later copy destroys
        // itself.
        if (!exist)
        {
            DontDestroyOnLoad(this.gameObject);
            exist = true;
        }
        else
        {
            Destroy(this.gameObject);
        }
    }
	// Update is called once per frame
	void Update () {
	
	}
}
