using UnityEngine;

public class movementplayer2 : MonoBehaviour
{   public float jumpforce = 10f;
    public float speed;
    public float rotationSpeed;
    private WINNER w;
    private Score scr;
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
            // Checks zero or below; isdead keeps gameOver and the winner set from running twice
            // before Destroy takes effect.
            if(scr.l2 <= 0 && !isdead)
            {  
                isdead  = true;
                gameManager.gameOver();
                w.win = 1;
                Debug.Log(w.win);
                Destroy(gameObject);
            }
          
            
               
                // These axis names must exist in the Input Manager as spelled, including
                // Horizantal2.
                transform.Rotate(Vector3.forward * rotationSpeed * Time.deltaTime * Input.GetAxis("Rotation2"));
                transform.Translate(speed * Time.deltaTime * Input.GetAxis("Horizantal2"), 0, 0);
                transform.Translate(0,speed*Time.deltaTime*Input.GetAxis("Vertical2"),0);
    }

void OnCollisionEnter2D(Collision2D collision)
    {
            if(collision.gameObject.CompareTag("Bullet")){
                        // Every Bullet contact costs one life; lives count down from Score's l2.
                        scr.l2--;
            }
    }
}
