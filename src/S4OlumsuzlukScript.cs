/*
 * Closes any object tagged "engel" that enters this trigger, through that object's S4EngelScript.
 */
using UnityEngine;

public class S4OlumsuzlukScript : MonoBehaviour
{
    string engelTagS = "engel";
    void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.gameObject.CompareTag(engelTagS))
        {
            collision.gameObject.GetComponent<S4EngelScript>().EngelKapat();
        }
    }
}
