using UnityEngine;

public class Cameras : MonoBehaviour
{
    public Camera[] cameras;
    private void Awake()
    {
        // Filled in Awake so the list exists before CamaraControl.Start reads it.
        cameras = FindObjectsOfType<Camera>();
    }
}
