using UnityEngine;
using UnityEngine.SceneManagement;

public class movements : MonoBehaviour
{     public float jumpforce = 10f;
    public float speed;
    public float rotationSpeed;
    private Score scr;
    private WINNER w;
    public Rigidbody2D body;
    public GameManagerscript gameManager;
   
    private bool isdead = false;
    

    // Start is called before the first frame update
    void Start()

    {
        body = GetComponent<Rigidbody2D>();
        // Needs an object named ScoreManage carrying both Score and WINNER in the scene.
        scr = GameObject.Find("ScoreManage").GetComponent<Score>();
        w = GameObject.Find("ScoreManage").GetComponent<WINNER>();
    }

    // Update is called once per frame
    void Update()
    {   
            
            // Checks zero or below; isdead stops a second gameOver call before Destroy finishes.
            if(scr.l1 <= 0 && !isdead)
            {   
               
                isdead = true;
                // Set before gameOver so the displayed winner already reads 2.
                w.win = 2;
                gameManager.gameOver();
                Destroy(gameObject);
            }
        
        transform.Rotate(Vector3.forward * rotationSpeed * Time.deltaTime * Input.GetAxis("Rotation1"));
        transform.Translate(speed * Time.deltaTime * Input.GetAxis("Horizontal"), 0, 0);
        transform.Translate(0,speed*Time.deltaTime*Input.GetAxis("Vertical"),0);
    }

      void OnCollisionEnter2D(Collision2D collision)
    {
            if(collision.gameObject.CompareTag("Bullet")){
                        // Every Bullet contact costs player one a life.
                        scr.l1--;
            }
    }
}
