/*
 * Runs the call rounds. Each round picks a random destination and rings for a random time, then
 * shows a clock for two seconds. If atendeu is still false after that, the player's wire is
 * cleared and nAtendeu is set. Rounds get shorter until timeMax falls to timeMin, and then the
 * game freezes, mutes its audio and shows the win screen.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Telephone : MonoBehaviour
{
    public int nOtherPoits;
    public int destiny;
    public float timeMin;
    public float timeMax;
    public bool atendeu, nAtendeu;
    public GameObject player;
    public GameObject cafe;
    public GameObject toqueTelefone;
    public GameObject timeClock;
    public GameObject aloalo;
    public GameObject watson;
    public GameObject watsonS;
    public GameObject winScreen;
    public MenuWin pgo;
    private float timeC;


    void Start()
    {
        winScreen.SetActive(false);
        StartCoroutine(Tocar());
    }
    void Update()
    {
        // Gives about a one in 2018 chance per frame to show the coffee, and the end of each round
        // hides it again.
        if (Random.Range(0, 2018) == 20)
        {
            cafe.gameObject.SetActive(true);
        }
    }
    private IEnumerator Tocar()
    {
        yield return new WaitForSeconds(2.7f);
        watson.SetActive(false);
        watsonS.SetActive(true);
        while (timeMax > timeMin)
        {
            if(Random.Range(0, 9) == 2){
                aloalo.SetActive(false);
                aloalo.SetActive(true);
            }

            // The integer Range excludes its maximum, so destinations run from 1 to nOtherPoits,
            // for example 1 to 4 when nOtherPoits is 4.
            destiny = Random.Range(1, nOtherPoits + 1);
            print(destiny);
            atendeu = false;
            nAtendeu = false;
            toqueTelefone.SetActive(true);

            timeC = Random.Range(timeMin, timeMax);
            yield return new WaitForSeconds(timeC);
            timeClock.SetActive(true);
            yield return new WaitForSeconds(2f);
            timeClock.SetActive(false);
            toqueTelefone.SetActive(false);
            if (!atendeu)
            {
                player.GetComponent<Player>().compFio = 0f;
                nAtendeu = true;
            }
            // Lowers the upper bound by up to half a second per round, so timeMin 1 and timeMax 3
            // end the loop after at least four rounds.
            timeMax -= Random.Range(0.005f, 0.5f);
            cafe.gameObject.SetActive(false);
        }
        Time.timeScale = 0f;
        gameObject.GetComponent<AudioSource>().mute = true;
        player.GetComponent<AudioSource>().mute = true;
        winScreen.SetActive(true);
    }   
}
