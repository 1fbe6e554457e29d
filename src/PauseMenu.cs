/*
 * Escape toggles a pause menu. The first press freezes time and shows the menu, and a press while
 * paused calls Restart, which reloads GameBase instead of resuming.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseMenu : MonoBehaviour
{
    /// <summary>
    /// This is static, so it outlives scene loads, and each way out of the pause sets it back to
    /// false.
    /// </summary>
    public static bool GameIsPaused = false;
    public GameObject pauseMenuUI;
    public GameObject GameOverScreen;
    // Start is called before the first frame update
    void Start()
    {
        pauseMenuUI.SetActive(false);
        GameOverScreen.SetActive(false);
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            if (GameIsPaused)
            {
                Restart();
            }
            else
            {
                Pause();
            }
        }
    }
    void Pause()
    {
        pauseMenuUI.SetActive(true);
        // A time scale of zero halts scaled time and WaitForSeconds waits until it is set back to
        // 1.
        Time.timeScale = 0f;
        GameIsPaused = true;
    }
    public void Restart()
    {
        pauseMenuUI.SetActive(false);
        Time.timeScale = 1f;
        GameIsPaused = false;
        SceneManager.LoadScene("GameBase");
        Debug.Log("REINICIOU TUDO!!!");
    }
    public void LoadMenu()
    {
        SceneManager.LoadScene("Menu");
        GameIsPaused = false;
        Time.timeScale = 1f;
    }
    public void QuitGame()
    {
        Debug.Log("QUIT!");
        Application.Quit();
    }
}
