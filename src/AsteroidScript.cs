/*
 * Drives one asteroid that drifts at random whole-number speeds and wraps back into view after
 * leaving the camera bounds that GeneralScript stores in static fields. Speeds are chosen in Start
 * and chosen again on every wrap. A trigger contact with the ship destroys both and sets the
 * static gameOver flag. A contact with an object tagged Ability respawns the asteroid at the top
 * and raises a static bonus that ShipScript adds to the score.
 */
using UnityEngine;

public class AsteroidScript : MonoBehaviour
{
   /// <summary>
   /// One counter shared by every asteroid, because it is static.
   /// </summary>
   public static int bonus=0;

    public float diameter;
    public float RotateSpeed;
    public Transform target;
    public float speed;
    public float rotSpeed;
    public float invaderXSpeed;
    public float invaderYSpeed;
    public float invaderRotationSpeed;

    // Start is called before the first frame update
    void Start()
    {
        // Every asteroid zeroes the shared counter when it starts.
        bonus=0;
        
        // The integer overload excludes its maximum, so speeds fall in -3..2.
        invaderXSpeed = Random.Range(-3,3); //changes where the invaders are moving X,Y coords
        invaderYSpeed = Random.Range(-3,3);
        // A zero is rolled only once more and can come up again, leaving that axis still.
        if(invaderXSpeed == 0)
        {
            invaderXSpeed = Random.Range(-3,3);
        }
        if(invaderYSpeed == 0)
        {
            invaderYSpeed = Random.Range(-3,3);
        }

        // The float overload includes both ends and scales all three axes by the same value.
        float scale = Random.Range(0.3f,0.6f);
        transform.localScale = new Vector3(scale,scale,scale);

    }

    // Update is called once per frame
    void Update()
    {
        // The rotation speed is only assigned when the asteroid wraps past the top edge.
        transform.Rotate(0,0,invaderRotationSpeed * Time.deltaTime); //sets rotation of asteroids
        transform.Translate(invaderXSpeed*Time.deltaTime,invaderYSpeed*Time.deltaTime,0); // changes X,Y coords

        // A margin of 2 lets the asteroid leave the view before it wraps.
        if(transform.position.y > (GeneralScript.top+2)) //top edge teleports to the bottom
        {
            float randX = Random.Range(GeneralScript.left,GeneralScript.right);
            // Equal bounds return bottom-2, so with top 5 and bottom -5 the asteroid reappears at
            // y -6.
            float randY = Random.Range(GeneralScript.bottom-2, GeneralScript.bottom-2);
            transform.position = new Vector3(randX+1,randY+1,0);
            invaderRotationSpeed = Random.Range(-3,3);
            invaderXSpeed = Random.Range(-3,3);
            invaderYSpeed = Random.Range(-3,3);
            if(invaderXSpeed == 0)
            {
                invaderXSpeed = Random.Range(-3,3);
            }
            if(invaderYSpeed == 0)
            {
                invaderYSpeed = Random.Range(-3,3);
            }
        }
        if(transform.position.y < (GeneralScript.bottom-2)) //bottom edge teleports to the top
        {
            float randX = Random.Range(GeneralScript.left,GeneralScript.right);
            // Reappears at top+1, just above the view.
            float randY = Random.Range(GeneralScript.top,GeneralScript.top);
            transform.position = new Vector3(randX+1,randY+1,0);
            invaderXSpeed = Random.Range(-3,3);
            invaderYSpeed = Random.Range(-3,3);
            if(invaderXSpeed == 0)
            {
                invaderXSpeed = Random.Range(-3,3);
            }
            if(invaderYSpeed == 0)
            {
                invaderYSpeed = Random.Range(-3,3);
            }
        }
        // Side exits also respawn at the top, and the rotation speed is kept.
        if(transform.position.x > (GeneralScript.right+2)) //right edge teleports to the top
        {
            float randX = Random.Range(GeneralScript.left,GeneralScript.right);
            float randY = Random.Range(GeneralScript.top,GeneralScript.top);
            transform.position = new Vector3(randX+1,randY+1,0);
            invaderXSpeed = Random.Range(-3,3);
            invaderYSpeed = Random.Range(-3,3);
            if(invaderXSpeed == 0)
            {
                invaderXSpeed = Random.Range(-3,3);
            }
            if(invaderYSpeed == 0)
            {
                invaderYSpeed = Random.Range(-3,3);
            }
        }
        if (transform.position.x < (GeneralScript.left-2)) //left edge teleports to the top
        {
            float randX = Random.Range(GeneralScript.left,GeneralScript.right);
            float randY = Random.Range(GeneralScript.top, GeneralScript.top);
            transform.position = new Vector3(randX+1,randY+1,0);
            invaderXSpeed = Random.Range(-3,3);
            invaderYSpeed = Random.Range(-3,3);
            if(invaderXSpeed == 0)
            {
                invaderXSpeed = Random.Range(-3,3);
            }
            if(invaderYSpeed == 0)
            {
                invaderYSpeed = Random.Range(-3,3);
            }
        }
    }

    void OnTriggerEnter (Collider other)
    {
        // Both ends equal top, so randY is always top.
        float randX = Random.Range(GeneralScript.left,GeneralScript.right);
        float randY = Random.Range(GeneralScript.top, GeneralScript.top);
    
        if(other.tag.Equals("Ship"))
        {
            // The ship's own method removes the ship before this asteroid destroys itself.
            other.GetComponent<ShipScript>().GetRidOfMe();
            Destroy(gameObject);
            GeneralScript.gameOver=true;
            
        }

       // A separate if, so both tags are tested on the same contact.
       if(other.tag.Equals("Ability"))
        {
            float randAbilX = Random.Range(GeneralScript.left,GeneralScript.right);
            float randAbilY = Random.Range(GeneralScript.top,GeneralScript.top);
            // Respawned rather than destroyed, so the number of asteroids stays the same.
            transform.position = new Vector3(randAbilX+1,randAbilY+1,0);
            invaderXSpeed = Random.Range(-3,3);
            invaderYSpeed = Random.Range(-3,3);
            if(invaderXSpeed == 0)
            {
                invaderXSpeed = Random.Range(-3,3);
            }
            if(invaderYSpeed == 0)
            {
                invaderYSpeed = Random.Range(-3,3);
            }
            bonus = bonus + 1;
        }
    }
}
