/*
 * Public methods for UI buttons that load a scene by build index or quit the application.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadSelectedScenes : MonoBehaviour
{
    public void LoadScene(int SceneNumber)
    {
        SceneManager.LoadScene(SceneNumber);

        
    }
    public void QuitterJeu()
    {
        Application.Quit();
    }
  
}
