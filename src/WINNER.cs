using UnityEngine;

public class WINNER : MonoBehaviour
{
    /// <summary>
    /// 0 until a player dies, then 1 or 2 for the surviving player.
    /// </summary>
    public int win;
    private Score score;
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
