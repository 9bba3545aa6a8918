/*
 * Plays the credits video on the main camera, then returns to scene 0 after a fixed wait.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;
using UnityEngine.SceneManagement;

public class EndVid : MonoBehaviour
{
    public void EndGame()
    {
        VideoPlayer videoPlayer = GameObject.Find("Main Camera").AddComponent<VideoPlayer>();
        videoPlayer.url = Application.streamingAssetsPath + "/creditosfin.mp4";
        videoPlayer.Play();
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        // The realtime wait ignores Time.timeScale, so a paused game still returns on time.
        yield return new WaitForSecondsRealtime(29f);
        SceneManager.LoadScene(0);
    }
}
