/*
 * Destroys the bullet after life seconds, or on any collision together with whatever it hit.
 */
using UnityEngine;

public class bullet2 : MonoBehaviour
{
    public float life = 3f;
    void Awake()
    {
        Destroy(gameObject, life);
    }
       void OnCollisionEnter2D(Collision2D collision)
    {
        Destroy(collision.gameObject);
        Destroy(gameObject);
    }
}
