using UnityEngine;

public class bgscroller : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.position += new Vector3(-5f,0) * Time.deltaTime;
        // Past -18.87 the background jumps to +18.87, a 37.74 unit loop; at 5 units per second it
        // repeats about every 7.5 seconds.
        if (transform.position.x < -18.87)
        {
            transform.position = new Vector3(18.87f, transform.position.y, transform.position.z);
        }

    }
}
