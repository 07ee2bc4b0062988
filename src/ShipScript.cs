using UnityEngine;

public class ShipScript : MonoBehaviour
{
    public float cannonSpeed = 5f; //speeds for movement and beam fire
    public Transform Sphere; //transform for spawning spheres
    private float cooldownTime = 5f; //cooldown time variable
    private float nextFireTime; //time variable for next fire

    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {

        // Requires the axis fully at 1; firing is allowed even after game over because it sits
        // above the early return.
        if(Input.GetAxis("Fire1") == 1 && Time.time > nextFireTime)
        {
            // Sets a 5 second cooldown from the moment of firing.
            nextFireTime = Time.time + cooldownTime;
            
            Instantiate(Sphere, transform.position, transform.rotation);
        }
        // Returning here freezes score, cooldown display and movement once the ship is destroyed.
        if(GeneralScript.gameOver) { return; } //if the game is over just return and don't perform any operations

        int timeTotal = (int) Time.timeSinceLevelLoad;
        int now = (int) Time.time;
        int nextFire = (int) nextFireTime;
        // Score is whole seconds since scene load plus bonus hits; with 12.7 s and 3 hits it is
        // 15.
        GameObject.Find("Main Camera").GetComponent<GeneralScript>().score = timeTotal + AsteroidScript.bonus;
        if(Input.GetAxis("Cancel") != 0) // sets score score to 0
        {
            GameObject.Find("Main Camera").GetComponent<GeneralScript>().score = 0;
            AsteroidScript.bonus = 0;
        }
       // Truncating both times shows whole seconds left; fired at 10.2 s, next fire 15.2, so at
       // 12.9 it shows 3. Negative values are skipped, leaving the last shown value, usually 0.
       if(nextFire-now >= 0)
       {
        GameObject.Find("Main Camera").GetComponent<GeneralScript>().CD = nextFire-now;
       }
        
        
        
        
        
       
        float shipMovementX = Input.GetAxis("Horizontal")*Time.deltaTime*cannonSpeed;
        float shipMovementY = Input.GetAxis("Vertical")*Time.deltaTime*cannonSpeed;
        transform.Translate(0,shipMovementY,0);
        transform.Translate(shipMovementX,0,0);

        // Clamps the ship to the visible edges, unlike asteroids which wrap.
        if (transform.position.x > GeneralScript.right) 
        {
            transform.position = new Vector3 (GeneralScript.right, transform.position.y, transform.position.z);
        }
        if (transform.position.x < GeneralScript.left)
        {
            transform.position = new Vector3 (GeneralScript.left, transform.position.y, transform.position.z);
        }
        if (transform.position.y > GeneralScript.top)
        {
            transform.position = new Vector3 (transform.position.x,GeneralScript.top, transform.position.z);
        }
        if (transform.position.y < GeneralScript.bottom)
        {
            transform.position = new Vector3 (transform.position.x,GeneralScript.bottom, transform.position.z);
        }
    }

    public void GetRidOfMe()
    {
        Destroy(gameObject); //used when the ship is attacked by an asteroid
    }

}
