/*
 * Destroys this bullet when it collides with an object tagged Player.
 */
using UnityEngine;

public class bullet : MonoBehaviour
{
    public float life = 3f;
    void OnCollisionEnter2D(Collision2D collision)
    {
        if(collision.gameObject.CompareTag("Player"))
            Destroy(gameObject);
    }
}
