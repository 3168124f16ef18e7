using UnityEngine;
using TMPro;

public class display : MonoBehaviour
{
    public TextMeshProUGUI winner;
    public WINNER dis;
    public int display_2;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Rewritten every frame, so it shows whatever win holds, which is 0 until a player's lives
        // reach zero.
        winner.text = "Winner is player " + dis.win.ToString();
    }
}
