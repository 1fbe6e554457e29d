/*
 * Counts scaled seconds each frame and, once the total passes 168, loads the Menu scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class InitialAnim : MonoBehaviour
{
    private float time;
    // Update is called once per frame
    void Update()
    {
        if(time <= 168)
        {
            time += Time.deltaTime;
        }
        else
        {
            SceneManager.LoadScene("Menu");
        }
    }
}
