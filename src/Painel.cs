/*
 * Drives one panel's lights from the Telephone on gameController. The panel matching the current
 * destiny blinks and shows red until the call is answered, and every other panel stops blinking
 * and hides red after one second.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Painel : MonoBehaviour
{
    public GameObject pPisca;
    public GameObject pRed;
    public GameObject gameController;
    // Start is called before the first frame update
    void Start()
    { 
    }

    // Update is called once per frame
    void Update()
    {
        // The tag is compared with the destiny number as text, so destiny 3 lights the panel
        // tagged "3".
        if(this.gameObject.CompareTag(gameController.GetComponent<Telephone>().destiny.ToString()))
        {
            if (!(gameController.GetComponent<Telephone>().atendeu))
            {
                pPisca.SetActive(true);
                pRed.SetActive(true);
            }
            else
            {
                pPisca.SetActive(false);
            }
        }
        else
        {
            pPisca.SetActive(false);
            StartCoroutine(RedDelay());
        }
    }
    IEnumerator RedDelay()
    {
        yield return new WaitForSeconds(1f);
        pRed.SetActive(false);
    }
}
