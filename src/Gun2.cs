/*
 * Fires bullets while Return is held, at most once per firerate seconds, each launched along the
 * spawn point's up axis.
 */
using UnityEngine;

public class Gun2 : MonoBehaviour
{   public float bulletSpeed = 10f;
    public Transform bulletSpawnPoint;
    public GameObject bulletPrefab;
    public Rigidbody2D bullet;
    public float firerate;
    private float nextfire;

    void Fire()
    {   
        if(Time.time > nextfire)
        {   
            
            nextfire = Time.time + firerate;
            GameObject bullet = Instantiate(bulletPrefab,bulletSpawnPoint.position,bulletSpawnPoint.rotation);
            // Up is the spawn point's current facing, so shots follow its rotation at bulletSpeed
            // units per second.
            bullet.GetComponent<Rigidbody2D>().velocity = bulletSpawnPoint.up*bulletSpeed;
        }
        
    }
    void Update()
    {   
        if(Input.GetKey("return"))
        {
            Fire();
        }
        
    }
}
