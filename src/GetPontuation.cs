/*
 * On the game-over screen, copies the Player's points on this object into the text every frame,
 * and RestartGame unpauses and reloads GameBase.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class GetPontuation : MonoBehaviour
{
    public Text pontos;
    public GameObject gameoverscreen;

    public void RestartGame()
    {
        Time.timeScale = 1f;
        gameoverscreen.SetActive(false);
        SceneManager.LoadScene("GameBase");
    }

    void Update()
    {
        pontos.text = GetComponent<Player>().points.ToString();
    }
}
