/*
 * Button handlers for the menu, which open the Tutorial or Credits scene or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MainMenu : MonoBehaviour
{
    public void PlayGame()
    {
        SceneManager.LoadScene("Tutorial");
    }
    public void Quit()
    {
        Application.Quit();
        Debug.Log("Quit!");
    }
    public void Credits()
    {
        SceneManager.LoadScene("Credits");
    }
}
