/*
 * Plays the fin video on the main camera at start. After sixteen real seconds it calls EndGame on
 * the EndVid attached to end, which plays the credits.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Video;

public class VideoScript : MonoBehaviour
{
    public GameObject end;
    void Start()
    {
        VideoPlayer videoPlayer = GameObject.Find("Main Camera").AddComponent<VideoPlayer>();
        videoPlayer.url = Application.streamingAssetsPath + "/fin.mp4";
        videoPlayer.Play();
        StartCoroutine(Wait());
    }

    IEnumerator Wait()
    {
        yield return new WaitForSecondsRealtime(16f);
        end.GetComponent<EndVid>().EndGame();
    }
}
