using UnityEngine;
using UnityEngine.SceneManagement;


/// <summary>
/// Holds no behaviour; scene restarting is done in GeneralScript.
/// </summary>
public class RestartScript : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
