/*
 * Shows the Player's points every frame, and GoToMenu loads Menu and restores the normal time
 * scale.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuWin : MonoBehaviour
{
    public Text pontua;
    public GameObject winScreen;
    public void GoToMenu()
    {
        SceneManager.LoadScene("Menu");
        Time.timeScale = 1f;
    }
    void Update()
    {
        pontua.text = GetComponent<Player>().points.ToString();
    }
}
