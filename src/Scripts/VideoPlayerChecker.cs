/*
 * Waits for a chosen VideoPlayer to finish and then acts. Start shows the skip button and
 * subscribes checkOver to loopPointReached. For TypeOfVideo 1 it subscribes on cameraI; for
 * TypeOfVideo 0 it picks cameraG, cameraB or cameraI by NBVideo 1, 2 or 3. When the video
 * finishes, type 0 loads scene NBScene, and type 1 hides the skip button and shows Suspect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.Video;

public class VideoPlayerChecker : MonoBehaviour
{
    
    public int TypeOfVideo;
    
    private VideoPlayer videoPlayer;
    public GameObject Suspect;
    public bool Accusation;
    public int NBVideo;
    public VideoPlayer cameraI;
    public VideoPlayer cameraG;
    public VideoPlayer cameraB;
    public GameObject BTNSkip;
    public int NBScene=1;
    

   
    void Start()
    {
        BTNSkip.SetActive(true);
        if(TypeOfVideo ==1)
        {
            // With TypeOfVideo 1, NBVideo is ignored and only cameraI is watched.
            cameraI.loopPointReached += checkOver;
           
        }
        if(NBVideo ==1 && TypeOfVideo ==0)
        {
            cameraG.loopPointReached += checkOver;
        }
        if(NBVideo==2 && TypeOfVideo == 0)
        {
            cameraB.loopPointReached += checkOver;
        }
        else if(TypeOfVideo == 0 && NBVideo ==3)
        {
            cameraI.loopPointReached += checkOver;
        }

       
    }

    public void checkOver(VideoPlayer vp)
    {
        if (TypeOfVideo == 0)
        {
            SceneManager.LoadScene(NBScene);
        }
        else if(TypeOfVideo == 1)
        {
            BTNSkip.SetActive(false);
            Suspect.SetActive(true);
        }
        
        
    }

    
}
