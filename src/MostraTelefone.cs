using UnityEngine;
using UnityEngine.EventSystems;

public class MostraTelefone : MonoBehaviour
{
    public GameObject bota1;
    // Update is called once per frame
    private void Update()
    {
        // Compares a screen position with a GameObject, so the empty branch never has any effect.
        if (Input.mousePosition.Equals(bota1))
        {

        }
    }
}
