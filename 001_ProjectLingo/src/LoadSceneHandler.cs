/*
 * Loads the scene named by m_Scene, replacing every open scene, when Load is called or Enter or
 * Space is pressed. Retest drops the saved QualityIndex preference and has the first Benchmarking
 * object found, if there is one, run again.
 */
using UnityEngine.InputSystem;
using UnityEngine;
using UnityEngine.SceneManagement;
using ProjectLingo;

public class LoadSceneHandler : MonoBehaviour
{
    public string m_Scene;

    private void Update()
    {
        if (Keyboard.current != null && (Keyboard.current.enterKey.wasPressedThisFrame || Keyboard.current.spaceKey.wasPressedThisFrame))
        {
            Load();
        }
    }

    public void Load()
    {
        SceneManager.LoadScene(m_Scene, LoadSceneMode.Single);
    }

    public void Retest()
    {
        if (PlayerPrefs.HasKey("QualityIndex"))
        {
            PlayerPrefs.DeleteKey("QualityIndex");
        }

        Benchmarking benchmarking = Object.FindFirstObjectByType<Benchmarking>();
        if (benchmarking != null) { 
        
            benchmarking.Retest(); 
        }
    }
}
