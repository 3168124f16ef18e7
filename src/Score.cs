using UnityEngine;
using TMPro;

public class Score : MonoBehaviour
{
    public TextMeshProUGUI live1;
    public TextMeshProUGUI live2;
    public int l1 = 3;
    public int l2 = 3;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {      
        // Refreshed each frame, so direct changes to l1 or l2 show on the next frame.
        live1.text = "Lives of 1:" + l1.ToString();
        live2.text = "Lives of 2:" + l2.ToString();
    }

    
}
