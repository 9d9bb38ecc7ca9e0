/*
 * Plays a video from StreamingAssets. At Start it builds the URL from
 * Application.streamingAssetsPath and VideoName, assigns it to the required VideoPlayer and starts
 * playback.
 */
using UnityEngine;
using UnityEngine.Video;
using System.IO;

[RequireComponent(typeof(VideoPlayer))]
public class LoadVideo : MonoBehaviour
{
    public string VideoName;
    private VideoPlayer videoPlayer;
    void Start()
    {
        videoPlayer = GetComponent<VideoPlayer>();
        videoPlayer.url = Path.Combine(Application.streamingAssetsPath, VideoName);
        videoPlayer.Play();
    }
}
