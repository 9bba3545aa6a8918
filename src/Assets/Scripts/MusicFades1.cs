using UnityEngine;

public class MusicFades1 : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Relies on an AudioManager already existing, which survives scene loads.
        FindObjectOfType<AudioManager>().Play("MusicInGame");
    }
}
