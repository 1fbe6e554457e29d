/*
 * When the player collides with this object while the current call is unanswered, gives the player
 * a wire of length comp and resets its step count.
 */
using UnityEngine;

public class Call : MonoBehaviour
{
    public float comp;
    public GameObject player;
    public GameObject gameController;
    

    void OnCollisionEnter2D(Collision2D other)
    {
        if (other.gameObject == player && !gameController.GetComponent<Telephone>().atendeu)
        {
            player.gameObject.GetComponent<Player>().compFio = comp;
            player.gameObject.GetComponent<Player>().fio = true;
            player.gameObject.GetComponent<Player>().passos = 0;
        }
    }

}
