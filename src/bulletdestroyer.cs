/*
 * Destroys any Bullet-tagged object that collides with the object carrying this script.
 */
using UnityEngine;

public class bulletdestroyer : MonoBehaviour
{    
      void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag("Bullet"))
            Destroy(collision.gameObject);
    }
}
