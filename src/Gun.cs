/*
 * Fires bullets while Tab is held: Update polls the key each frame and Fire spawns the prefab,
 * rate-limited by nextfire.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class Gun : MonoBehaviour
{   public float bulletSpeed = 10f;
    public Transform bulletSpawnPoint;
    public GameObject bulletPrefab;
    public Rigidbody2D bullet;
    public float firerate;
    private float nextfire;

    void Fire()
    {   
        if(Time.time >nextfire)
        {
            // With firerate 0.5, a shot at 2.0 s blocks firing until after 2.5 s.
            nextfire = Time.time + firerate;
            GameObject bullet = Instantiate(bulletPrefab,bulletSpawnPoint.position,bulletSpawnPoint.rotation);
            bullet.GetComponent<Rigidbody2D>().velocity = bulletSpawnPoint.up*bulletSpeed;
        }
        
    }
    
        void Update()
    {
        if(Input.GetKey("tab"))
        {
            Fire();
        }

    }
}
