using UnityEngine;

public class Player : MonoBehaviour
{
    public float compFio;
    public bool fio;
    public int passos;
    public int points;
    public GameObject gameController;

    void Update()
    {
        // Each press of an arrow key walks one square and is one step.
        if (Input.GetButtonDown("Horizontal") || Input.GetButtonDown("Vertical"))
        {
            transform.Translate(Input.GetAxisRaw("Horizontal"), Input.GetAxisRaw("Vertical"), 0);
            passos++;
            // Walking past the wire's length ends the game.
            if (fio && passos > compFio)
            {
                Time.timeScale = 0f;
                GetComponent<GetPontuation>().gameoverscreen.SetActive(true);
            }
        }
    }

    void OnCollisionEnter2D(Collision2D other)
    {
        Telephone telephone = gameController.GetComponent<Telephone>();
        // Bringing the wire to the ringing panel answers the call.
        if (fio && !telephone.atendeu && other.gameObject.CompareTag(telephone.destiny.ToString()))
        {
            telephone.atendeu = true;
            fio = false;
            points++;
        }
    }
}
