/*
 * Shows the assigned game-over UI when asked, and restarts play by reloading the currently active
 * scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameManagerscript : MonoBehaviour
{
    public GameObject gameOverUI;

    void Start()
    {
        
    }

    void Update()
    {
        
    }

    public void gameOver(){

        gameOverUI.SetActive(true);
    }
    
    public void Restart(){
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
    }
        
}
