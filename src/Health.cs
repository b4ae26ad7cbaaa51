using UnityEngine;
using UnityEngine.SceneManagement;

public class Health : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // String lookup, so renaming DownHealth silently cancels this four-second call.
        Invoke("DownHealth", 4);
    }

    void DownHealth()
    {
        SceneManager.LoadScene("Menu");
    }
    // Update is called once per frame
    void Update()
    {
        
    }
}
