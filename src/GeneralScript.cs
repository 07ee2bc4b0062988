using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GeneralScript : MonoBehaviour
{
    public int score;
    public Text scoreText;
    public float CD;
    public Text CDText;
    /// <summary>
    /// Set before the scene reloads; Start clears it again in the new scene.
    /// </summary>
    public static bool isRestarting; // trying to restart scene
    /// <summary>
    /// Screen edges in world units, set from the main camera in Start and read by asteroids and
    /// ship.
    /// </summary>
    public static float bottom;
    public static float top;
    public static float left;
    public static float right;
    
    public Transform Asteroid;
    public int numAsteroids = 1;
    public GameObject gameOverPtr;
    public static bool gameOver;
    // Start is called before the first frame update
    void Start()
    {
        gameOver=false; //resets gameOver variable
        gameOverPtr.GetComponent<SpriteRenderer>().enabled=false; //makes gameOver text invisible
        isRestarting = false; //sets restarting variable
        score = 0; //sets score to 0
        CD = 0; //initializes cooldown
        // Orthographic size is half the view height; with size 5 and aspect 1.6, top is 5 and
        // right is 8.
        top = Camera.main.orthographicSize; 
        bottom =  -top;
        right = top*Camera.main.aspect;
        left = -right;

        //spawns top asteroids
        for(int i = 0; i < numAsteroids; i++)
        {
            float x = Random.Range(left,right); //assigns a random X val
            // Equal bounds yield exactly top, so with the +1 these spawn one unit above the view.
            float y = Random.Range(top,top); //assigns a random Y val
            Vector3 pos = new Vector3(x,y+1,0); //comnines it into a vector 3
            Instantiate(Asteroid,pos,transform.rotation); //instantiates the asteroids based off the vector3 and quaternion
            // Result is discarded; the call only advances the random sequence.
            Random.Range(0.1f,0.5f);
        }

        //left edge asteroids
        for(int i = 0; i < numAsteroids; i++)
        {
            float leftX = Random.Range(left,left);
            // Float Range accepts reversed bounds, giving a Y between bottom and top.
            float leftY = Random.Range(top,bottom);
            Vector3 leftPos = new Vector3(leftX,leftY+1,0);
            Instantiate(Asteroid,leftPos,transform.rotation);
            Random.Range(0.1f,0.5f);
        }

        //bottom asteroids
        for(int i = 0; i < numAsteroids; i++)
        {
            float bottomX = Random.Range(left,right);
            float bottomY = Random.Range(bottom,bottom);
            Vector3 bottomPos = new Vector3(bottomX,bottomY+1,0);
            Instantiate(Asteroid,bottomPos,transform.rotation);
            Random.Range(0.1f,0.5f);
        }

        //right edge asteroids
        for(int i = 0; i < numAsteroids; i++)
        {
            float rightX = Random.Range(right,right);
            float rightY = Random.Range(top,bottom);
            Vector3 pos = new Vector3(rightX,rightY+1,0);
            Instantiate(Asteroid,pos,transform.rotation);
            Random.Range(0.1f,0.5f);
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        // Held Cancel keeps returning non-zero, so the reload is requested every frame until the
        // new scene loads.
        if (Input.GetAxis("Cancel") != 0) //using flags ot restart the game in the update function
        {
            score = 0;
            isRestarting = true;
            SceneManager.LoadScene("SampleScene");
        }

        if(gameOver) //checks gameOver bool
        {
            gameOverPtr.GetComponent<SpriteRenderer>().enabled=true; //turns gameOver sign on
            // Zeroing the bonus every frame after game over keeps it from carrying into the next
            // run.
            AsteroidScript.bonus = 0; //resets bonus
        }

        scoreText.text = "SCORE = " + score;
        CDText.text = "COOLDOWN = " + CD;
    }

    
}
