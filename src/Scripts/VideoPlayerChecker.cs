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
            VideoPlayer Accu = cameraI.GetComponent<VideoPlayer>();
            Accu.loopPointReached += checkOver;
           
        }
        if(NBVideo ==1 && TypeOfVideo ==0)
        {
            VideoPlayer cameraGa = cameraG.GetComponent<VideoPlayer>();
            cameraGa.loopPointReached += checkOver;
        }
        if(NBVideo==2 && TypeOfVideo == 0)
        {
            VideoPlayer cameraBlu = cameraB.GetComponent<VideoPlayer>();
            cameraBlu.loopPointReached += checkOver;
        }
        else if(TypeOfVideo == 0 && NBVideo ==3)
        {
            VideoPlayer cameraInt = cameraI.GetComponent<VideoPlayer>();
            cameraInt.loopPointReached += checkOver;
        }

       
    }

    public void checkOver(UnityEngine.Video.VideoPlayer vp)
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
