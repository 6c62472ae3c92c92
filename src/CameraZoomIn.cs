/*
 * Cycles the main camera's orthographic zoom: while move is 0, every frame queues zoomin for 5 s
 * later; zoomin sets mode 2, which shrinks the size toward minOrtho and slides this object toward
 * a fixed point, and queues zoomout 2 s on, which sets mode 1 and grows the size toward maxOrtho.
 */
using UnityEngine;

public class CameraZoomIn : MonoBehaviour
{
    public float targetOrtho;
    public float zoomSpeed = 1.0f;
    public float smoothSpeed = 2.0f;
    public float minOrtho = 2.0f;
    public float maxOrtho = 5.0f;
    public int move;

    // Use this for initialization
    void Start()
    {
        targetOrtho = Camera.main.orthographicSize;
    }

    void Update()
    {

        if (move == 1)
        {
            // Adding 5 per frame and then clamping pins the target at maxOrtho almost at once (3 +
            // 5 = 8 clamps to 5). MoveTowards then changes the size by at most smoothSpeed units
            // per second.
            targetOrtho += 5.0f * zoomSpeed;
            targetOrtho = Mathf.Clamp(targetOrtho, minOrtho, maxOrtho);
            Camera.main.orthographicSize = Mathf.MoveTowards(Camera.main.orthographicSize, targetOrtho, smoothSpeed * Time.deltaTime);
        }
        else if (move == 2)
        {
            targetOrtho -= 2.0f * zoomSpeed;
            targetOrtho = Mathf.Clamp(targetOrtho, minOrtho, maxOrtho);
            Camera.main.orthographicSize = Mathf.MoveTowards(Camera.main.orthographicSize, targetOrtho, smoothSpeed * Time.deltaTime);
            transform.position = Vector3.Lerp(transform.position, new Vector3(0f, -1.71f, -10), 0.5f * Time.deltaTime);
        }

        if (move == 0)
        {
            // This runs every frame while move is 0, so many calls queue; the first to fire
            // cancels the rest.
            Invoke("zoomin", 5f);
        }

    }

    public void zoomout()
    {
        move = 1;
    }
    public void zoomin()
    {
        move = 2;
        CancelInvoke("zoomin");
        Invoke("zoomout", 2f);
    }
}
