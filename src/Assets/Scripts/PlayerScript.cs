/*
 * Moves the player with WASD at speed units per second. Input is briefly frozen after terrain
 * contact, and objects tagged Objeto are sent off screen when touched.
 */
using UnityEngine;

public class PlayerScript : MonoBehaviour
{
    public float speed = 5f;
    private bool ableToMove;
    private int frameToMove;
    public Camera firstCamera;

    void Start()
    {
        ableToMove = true;
        firstCamera.gameObject.SetActive(true);
    }

    private void Update()
    {
        Movement();
        CheckForMove();
    }

    /// <summary>
    /// OnCollisionStay2D resets frameToMove to 0 while terrain is touched. Once contact stops,
    /// Update counts 0 → 1 → 2, and movement returns on the second frame.
    /// </summary>
    private void CheckForMove()
    {
        if (!ableToMove)
        {
            frameToMove++;
            if (frameToMove >= 2)
            {
                ableToMove = true;
            }
        }
    }

    private int[] objetosColeccionados = new int[3];

    private void OnTriggerEnter2D(Collider2D collision)
    {
        if (collision.tag == "Objeto")
        {
            // Moves the object out of view to (1000, 1000) rather than destroying it, since
            // destroying it would stop any coroutines running on it.
            collision.transform.position = new Vector3(1000, 1000, 0);
        }
    }

    private void OnCollisionStay2D(Collision2D collision)
    {
        if (collision.gameObject.tag == "Terrain")
        {
            ableToMove = false;
            frameToMove = 0;
        }
    }

    private void Movement()
    {
        if (ableToMove)
        {
            // Keys are checked independently, so opposite keys cancel out. Scaling by
            // Time.deltaTime keeps speed per second the same at any frame rate.
            if (Input.GetKey(KeyCode.W))
            {
                transform.Translate(new Vector3(0, (speed) * Time.deltaTime, 0));
            }

            if (Input.GetKey(KeyCode.S))
            {
                transform.Translate(new Vector3(0, -(speed) * Time.deltaTime, 0));
            }

            if (Input.GetKey(KeyCode.D))
            {
                transform.Translate(new Vector3((speed) * Time.deltaTime, 0, 0));
            }

            if (Input.GetKey(KeyCode.A))
            {
                transform.Translate(new Vector3(-(speed) * Time.deltaTime, 0, 0));
            }
        }
    }
}
