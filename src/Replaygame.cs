using UnityEngine;
using UnityEngine.SceneManagement;

public class Replaygame : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
    public void LoadGame(){
        
        // Loads by name, so the scene must be in the build as main game.
        SceneManager.LoadScene("main game");
    }
}
