/*
 * Spins its object about Z at 100 degrees per second and destroys it after one second.
 */
using UnityEngine;

public class AbilityScript : MonoBehaviour
{
    private float timeTotal;
    
    void Start()
    {
       
    }

   
    void Update()
    {
        timeTotal = timeTotal + Time.deltaTime;
        transform.Rotate(0,0, 100 * Time.deltaTime);

        if(timeTotal>1f)
        {
            Destroy(gameObject);
        }
    }
}
