/*
 * Loads the RogueAI_Art scene additively at start, records real time on frame 1, and logs once how
 * much real time had passed by frame 121, which spans 120 frames.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class BenchmarkingRendering : MonoBehaviour
{
    private bool m_benchmarkDone = false;
    private float m_startTime;

    private void Start()
    {
        SceneManager.LoadScene("RogueAI_Art", LoadSceneMode.Additive);
    }

    private void Update()
    {
        /** Benchmarking - Do it on simple scene *****/
        if (Time.frameCount == 1)
        {
            m_startTime = Time.realtimeSinceStartup;
            Debug.Log("starting at: " + m_startTime);
        }

        if (Time.frameCount == 120 + 1 && !m_benchmarkDone)
        {
            m_benchmarkDone = true;

            // realtimeSinceStartup is unscaled wall-clock time, so Time.timeScale does not change
            // the measured span.
            float difference = Time.realtimeSinceStartup - m_startTime;
            Debug.Log("rendering 120 frames took: " + difference);
        }
    }
}
