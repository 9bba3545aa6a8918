/*
 * Handles collectable objects. When the player touches one, it plays a sound and shows a message
 * chosen by the object's name. It then fades the message in and out and clears it six seconds
 * later. The object named Camara also ends the game through SceneTrans.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Items : MonoBehaviour
{
    string relicario = "Que bonita te veías junto a papá, me hubiera gustado abrazarte una última vez, pero las cosas suceden y hay situaciones que no se pueden reparar.";
    string libro = "Que bonita te veías junto a papá, me hubiera gustado abrazarte una última vez, pero las cosas suceden y hay situaciones que no se pueden reparar.";
    string camara = "Me ha costado mucho continuar sin ustedes, pero sé que a donde quiera que vaya siempre me acompañarán. Ahora necesito crecer y ser tan fuerte como mamá y papá.";
    public Animator animator;
    public Text text;

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Player")
        {
            FindObjectOfType<AudioManager>().Play("Object");
            if(name == "Relicario")
            {
                text.text = relicario;
            } else if(name == "Libro")
            {
                text.text = libro;
            }else
            {
                text.text = camara;
            }
            animator.SetTrigger("FadeIn");
            animator.SetTrigger("FadeOut");

            // WaitForSeconds uses scaled time, so this delay stretches if Time.timeScale is
            // lowered.
            StartCoroutine(Wait());
        }
    }

    IEnumerator Wait()
    {
        yield return new WaitForSeconds(6f);
        text.text = "";
        // Only Camara goes on to load scene 2, after its message has been cleared.
        if(name == "Camara")
        {
            GameObject.Find("Canvas").GetComponent<SceneTrans>().EndGame();
        }
    }
}
