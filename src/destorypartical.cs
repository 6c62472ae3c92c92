using UnityEngine;

/// <summary>
/// Removes the effect object 0.8 s after it appears, giving the particles time to play.
/// </summary>
public class destorypartical : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        Invoke("partical", 0.8f);
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void partical()
    {
        Destroy(this.gameObject);
    }
}
