/*
 * Handles a door trigger that switches rooms when the player enters it. It plays a door sound,
 * turns on only this door's camera, and moves the player onto the first child of linkedTo.
 */
using UnityEngine;

public class CamaraControl : MonoBehaviour
{
    public Camera[] cameras;
    public Camera activeCamera;
    public GameObject linkedTo;
    public bool salida;

    void Start()
    {
        // Relies on Cameras having filled its array in its own Awake, which runs before this
        // Start.
        cameras = GameObject.Find("Cameras").GetComponent<Cameras>().cameras;
        foreach (Camera cam in cameras)
        {
            cam.gameObject.SetActive(cam == FindObjectOfType<PlayerScript>().firstCamera);
            cam.backgroundColor = new Color(0.0039f, 0, 0.0588f, 0);
        }
    }

    private void OnTriggerEnter2D(Collider2D collider)
    {
        if(collider.tag == "Player")
        {
            if (salida)
            {
                    FindObjectOfType<AudioManager>().Play("CorrectDoor");
            }
            else
            {
                    FindObjectOfType<AudioManager>().Play("WrongDoor");
            }
            foreach (Camera cam in cameras)
            {
                cam.gameObject.SetActive(false);
            }
            // Every camera is turned off first, so activeCamera ends up the only one enabled.
            activeCamera.gameObject.SetActive(true);
            collider.transform.position = linkedTo.transform.GetChild(0).gameObject.transform.position;
        }
    }
}
