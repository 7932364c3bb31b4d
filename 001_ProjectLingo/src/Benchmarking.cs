/*
 * Measures how fast this machine renders and synthesizes speech, turns the results into frame-time
 * and inference-budget settings, stores them in PlayerPrefs, and starts video playback once a
 * configuration is chosen. Start loads JSON overrides, hooks up the ThespeonComponent events and
 * builds a test input. It then either runs the Bench coroutine or reapplies stored values through
 * Apply. Bench switches between quality levels and CPU/GPU backends, and waits on
 * OnSynthesisComplete to time each synthesis. OnAudioPacketReceive queues synthesized samples, and
 * OnAudioRead drains them into a looping streamed clip, while every path edits one static
 * InferenceConfigOverride and the static members rely on the Instance that Start sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Lingotion.Thespeon.Core;
using Lingotion.Thespeon.Engine;
using Lingotion.Thespeon.Inputs;
using TMPro;
using Unity.InferenceEngine;
using UnityEngine;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Haptics;
using UnityEngine.Rendering;


/// <summary>
/// Needs a ThespeonComponent and an AudioSource on the same GameObject, since Start fetches both
/// with GetComponent and uses them without null checks.
/// </summary>
public class Benchmarking : MonoBehaviour
{
    private ThespeonComponent engine;
    private AudioSource audioSource;
    /// <summary>
    /// Sample queue shared by the engine's audio callback, which appends to it, and the clip's read
    /// callback, which removes from the front; both lock on this list.
    /// </summary>
    private List<float> audioData;

    /// <summary>
    /// Receives "StartPlayback" and "ResetVideo" through SendMessage, so a script on it must define
    /// methods with those names.
    /// </summary>
    public GameObject m_Video;
    /// <summary>
    /// Panel shown when the low-quality pass measures under 30 FPS.
    /// </summary>
    public GameObject m_CompTooBad;
    public GameObject m_Camera;

    /// <summary>
    /// Progress panel shown while a benchmark runs and hidden when it ends or fails.
    /// </summary>
    public GameObject m_BenchInfo;

    /// <summary>
    /// Status line rewritten at each benchmark step and on every received audio packet.
    /// </summary>
    public TextMeshProUGUI m_TechnoBabble;
    public TextMeshProUGUI m_statsPrintout;
    /// <summary>
    /// Loaded in Start; Apply(int) passes it to the static Apply, so that overload needs Start to
    /// have run past the file read.
    /// </summary>
    private JsonSettings m_Settings;

    /// <summary>
    /// Filled by JsonUtility from StreamingAssets/BenchmarkSettings.json, so field names must match
    /// the JSON keys.
    /// </summary>
    [System.Serializable]
    public class JsonSettings
    {
        public bool SkipBenchmarkScene;
        /// <summary>
        /// While true, the benchmark runs on every start, even when all stored results exist.
        /// </summary>
        public bool AlwaysBench = true;

        /// <summary>
        /// Subtracted from a measured budget before clamping into BudgetClampMin to BudgetClampMax,
        /// both in Apply and in Bench passes 3 and 4.
        /// </summary>
        public float SubtractBudget = 0.008f;
        public float BudgetClampMin = 0.0003f;
        public float BudgetClampMax = 0.0004f;
        /// <summary>
        /// DefaultBufferSeconds is used when the target frame time is at most 0.03333 s, and
        /// FallbackBufferSeconds when it is longer.
        /// </summary>
        public float DefaultBufferSeconds = 0.3f;
        public float FallbackBufferSeconds = 0.6f;

        /// <summary>
        /// Cast directly to VerbosityLevel in Start and Apply, with no range check.
        /// </summary>
        public int Verbosity = 1;
    }

    /// <summary>
    /// Runs once: reads settings, sets shader globals, hooks up the engine, loads the art scene,
    /// sets up the audio clip and test input, then either benchmarks or restores stored results.
    /// </summary>
    void Start()
    {
        // Without the file, every setting keeps the defaults declared in JsonSettings.
        string FilePath = Application.streamingAssetsPath + "/BenchmarkSettings.json";
        if (File.Exists(FilePath))
        {
            m_Settings = JsonUtility.FromJson<JsonSettings>(File.ReadAllText(FilePath));
        }
        else
        {
            m_Settings = new JsonSettings();
        }

        configOverrideBenchmark.Verbosity = (VerbosityLevel)m_Settings.Verbosity;
        Debug.Log("Setting verbosity to " + (VerbosityLevel)m_Settings.Verbosity);

        // Returning here leaves Instance null, the events unsubscribed and no audio clip;
        // Initialized then reports false, and the static Apply and Save, which dereference
        // Instance, cannot be used.
        if (m_Settings.SkipBenchmarkScene)
        {
            UnityEngine.SceneManagement.SceneManager.LoadScene(ProjectLingo.GameSceneManager.s_baseScene);
            return;
        }

   

        // Scale of 1 for each of the 1024 entries.
        float[] spectrumData = new float[1024]; // Match texture width
        for (int i = 0; i < spectrumData.Length; i++)
        {
            spectrumData[i] = 1;
        }


        // Set globally
        CommandBuffer cmd = new CommandBuffer();
        // The same all-ones array goes to three global shader arrays, one per speaker index,
        // through one command buffer that runs immediately.
        cmd.SetGlobalFloatArray("_SpeakerSpectrumScales0", spectrumData);
        cmd.SetGlobalFloatArray("_SpeakerSpectrumScales1", spectrumData);
        cmd.SetGlobalFloatArray("_SpeakerSpectrumScales2", spectrumData);
        Graphics.ExecuteCommandBuffer(cmd);

        {
            m_BenchInfo.SetActive(true);
            m_CompTooBad.SetActive(false);
            // -1 removes the frame-rate cap, so the FPS passes measure what the hardware can
            // render rather than a fixed target.
            Application.targetFrameRate = -1;
            // Set here because Apply and Save reach this object only through this static field.
            Instance = this;

            engine = GetComponent<ThespeonComponent>();
            // OnSynthesisComplete is what releases Bench from its wait loops, so without this
            // subscription passes 3 and 4 never finish.
            engine.OnAudioReceived += OnAudioPacketReceive; // Subscribe to OnAudioRecieved event
            engine.OnSynthesisComplete += OnSynthesisComplete; // Subscribe to OnSynthesisComplete event


            // The Narrator asset's name and module type drive both the preload and the test input
            // built below.
            ThespeonCharacterAsset tsChar = ActorMappingSettings.GetCharacterAsset("Narrator");

            bool preloadSuccess = engine.TryPreloadCharacter(tsChar.characterName, tsChar.moduleType);
            Debug.Log("Preload success = " + preloadSuccess);


            // The additive load keeps this scene and its UI while the art scene renders as well,
            // so the FPS passes include the cost of both.
            UnityEngine.SceneManagement.SceneManager.LoadScene("RogueAI_Art", UnityEngine.SceneManagement.LoadSceneMode.Additive);
            Debug.Log("Loaded Scene " + QualitySettings.GetQualityLevel());
            m_Camera.SetActive(true);


            audioData = new List<float>();
            // Streaming mono clip at 44100 Hz. With stream set to true, Unity pulls samples by
            // calling OnAudioRead, and looping keeps it pulling, so playback follows whatever the
            // queue holds and is silent when the queue is empty.
            audioClip = AudioClip.Create("ThespeonClip", 1024, 1, 44100, true, OnAudioRead);
            audioSource = GetComponent<AudioSource>();
            audioSource.clip = audioClip;
            audioSource.loop = true;
            audioSource.Play();
            // Keeps this object, its engine and the static Instance alive across scene changes, so
            // later scenes can still call Apply, Save and GetThespeonSettings.
            DontDestroyOnLoad(gameObject);

            Emotion emotion = Emotion.Neutral;
            var inputSegments = new List<ThespeonInputSegment>();
            inputSegments.Add(new ThespeonInputSegment("This is a test line to benchmark ", null, emotion));
            inputSegments.Add(new ThespeonInputSegment("the time it takes to synthesize this dialog", null, emotion));
            m_ThespeonInput = new ThespeonInput(inputSegments, tsChar.characterName, tsChar.moduleType, Emotion.None);

            // Benchmarks when any of the six stored results is missing or AlwaysBench is set;
            // otherwise reuses the stored results without measuring.
            if (!PlayerPrefs.HasKey("QualityIndex") || !PlayerPrefs.HasKey("BackendType") || !PlayerPrefs.HasKey("TargetFrameTime") || !PlayerPrefs.HasKey("TargetBudgetTime") || !PlayerPrefs.HasKey("TargetBudgetTimeLow") || !PlayerPrefs.HasKey("TargetFrameTimeLow") || m_Settings.AlwaysBench)
            {
                // Quality 0 is the level that pass 0 measures as "High".
                QualitySettings.SetQualityLevel(0);
                StartCoroutine(WaitBench());

            }
            else
            {
                // Apply reads the stored times and backend from PlayerPrefs and applies the same
                // subtract-and-clamp to the budget as the benchmark passes.
                Apply(PlayerPrefs.GetInt("QualityIndex"), m_Settings);  //used in this context bc it doesnt have an real index yet
                m_BenchInfo.SetActive(false);
                m_statsPrintout.text = string.Format("TargetFrameTime: {0}, TargetBudgetTime: {1}, TargetFrameTime (Low): {2}, TargetBudgetTime (Low): {3}, Quality Index: {4}, BackendType: {5} ",
PlayerPrefs.GetFloat("TargetFrameTime").ToString("F4"),
PlayerPrefs.GetFloat("TargetBudgetTime").ToString("F4"),
PlayerPrefs.GetFloat("TargetFrameTimeLow").ToString("F4"),
PlayerPrefs.GetFloat("TargetBudgetTimeLow").ToString("F4"),
PlayerPrefs.GetInt("QualityIndex"),
PlayerPrefs.GetInt("BackendType"));
                // Playback starts only here or at the end of pass 4, so a benchmark that stops
                // early never starts the video.
                m_Video.SendMessage("StartPlayback");
            }

        }
    }

    /// <summary>
    /// Quality goes back to 0 so that pass 0 again measures High. Each stored result the new run
    /// reaches is overwritten, and results from passes it does not reach keep their earlier values.
    /// </summary>
    public void Retest()
    {
        //should replicate first run
        m_Video.SendMessage("ResetVideo");
        m_BenchInfo.SetActive(true);
        m_CompTooBad.SetActive(false);
        QualitySettings.SetQualityLevel(0);
        StartCoroutine(WaitBench());
    }
    /// <summary>
    /// Unsubscribes so the engine holds no references to this object's handlers after it is
    /// destroyed.
    /// </summary>
    void OnDestroy()
    {
        // A skipped benchmark scene returns from Start before subscribing.
        if (engine == null)
            return;
        engine.OnAudioReceived -= OnAudioPacketReceive;
        engine.OnSynthesisComplete -= OnSynthesisComplete;
    }

    /// <summary>
    /// Stays -1 until Apply runs, and Save writes whatever it holds, so calling Save before Apply
    /// stores -1 as QualityIndex.
    /// </summary>
    private int m_BestIndex = -1;

    /// <summary>
    /// Dereferences the static Instance, so it needs Start to have run without taking the skip
    /// path.
    /// </summary>
    public static void Save()
    {
        PlayerPrefs.SetInt("QualityIndex", Instance.m_BestIndex);
    }
    /// <summary>
    /// Instance overload that supplies the JSON settings loaded in Start.
    /// </summary>
    public void Apply(int a_index)
    {
        Apply(a_index, m_Settings);
    }
    /// <summary>
    /// Sets quality, then rebuilds the shared override from PlayerPrefs. Index 0 reads the High
    /// keys and index 1 the Low keys; any other index keeps the previous frame and budget times but
    /// still updates quality, verbosity, backend and buffer.
    /// </summary>
    public static void Apply(int a_Index, JsonSettings _Settings)
    {
        Instance.m_BestIndex = a_Index;
        QualitySettings.SetQualityLevel(a_Index);

        configOverrideBenchmark.Verbosity = (VerbosityLevel)_Settings.Verbosity;
        // A missing BackendType key reads as 0 cast to BackendType.
        configOverrideBenchmark.PreferredBackendType = (BackendType)PlayerPrefs.GetInt("BackendType");
        if (a_Index == 0)
        {
            Debug.Log("Loading values: Quality: " + a_Index + ", BackendType: " + (BackendType)PlayerPrefs.GetInt("BackendType"));
            configOverrideBenchmark.TargetFrameTime = PlayerPrefs.GetFloat("TargetFrameTime");
            // Example with the default settings: a stored 0.0097 minus 0.008 gives 0.0017, which
            // clamps to 0.0004; a stored 0.0001 gives -0.0079, which clamps to 0.0003. So with the
            // defaults the budget always lands between 0.0003 and 0.0004.
            configOverrideBenchmark.TargetBudgetTime = Mathf.Clamp(PlayerPrefs.GetFloat("TargetBudgetTime") - _Settings.SubtractBudget, _Settings.BudgetClampMin, _Settings.BudgetClampMax); //subtract due to bg noise
        }
        else if (a_Index == 1)
        {

            Debug.Log("Loading values: Quality: " + a_Index + ", BackendType: " + (BackendType)PlayerPrefs.GetInt("BackendType"));
            configOverrideBenchmark.TargetFrameTime = PlayerPrefs.GetFloat("TargetFrameTimeLow");
            configOverrideBenchmark.TargetBudgetTime = Mathf.Clamp(PlayerPrefs.GetFloat("TargetBudgetTimeLow") - _Settings.SubtractBudget, _Settings.BudgetClampMin, _Settings.BudgetClampMax);
        }
        // 0.03333 sits just below 1/30 s, so a stored 30 FPS target of 0.033333335 takes
        // FallbackBufferSeconds (0.6 by default), and a 60 FPS target of 0.016666668 takes
        // DefaultBufferSeconds (0.3).
        if (configOverrideBenchmark.TargetFrameTime > 0.03333f)
        {
            configOverrideBenchmark.BufferSeconds = _Settings.FallbackBufferSeconds;
        }
        else
        {
            configOverrideBenchmark.BufferSeconds = _Settings.DefaultBufferSeconds;
        }
        // Logs all four stored values, whichever index was applied.
        Debug.Log($" TargetFrameTime: {PlayerPrefs.GetFloat("TargetFrameTime")}, TargetBudgetTime:  {PlayerPrefs.GetFloat("TargetBudgetTime")}" +
            $", TargetFrameTimeLow: {PlayerPrefs.GetFloat("TargetFrameTimeLow")}, TargetBudgetTimeLow:  {PlayerPrefs.GetFloat("TargetBudgetTimeLow")}");
    }

    /// <summary>
    /// Quality level 0 maps to the XL module; every other level, including any beyond 1, maps to M.
    /// </summary>
    public static ModuleType GetModuleType()
    {
        if (QualitySettings.GetQualityLevel() != 0) return ModuleType.M;
        return ModuleType.XL;
    }

    /// <summary>
    /// Refreshes the shared override from PlayerPrefs and returns that same static object, so a
    /// caller's edits to it carry into the synthesis that Bench and Update start. Unlike Apply, it
    /// copies the stored budget raw, without the subtraction and clamp. Levels other than 0 or 1,
    /// or missing keys, keep the previous times.
    /// </summary>
    public static InferenceConfigOverride GetThespeonSettings()
    {

        if (PlayerPrefs.HasKey("BackendType"))
        {
            configOverrideBenchmark.PreferredBackendType = (BackendType)PlayerPrefs.GetInt("BackendType");
        }
        if (QualitySettings.GetQualityLevel() == 0 && PlayerPrefs.HasKey("TargetFrameTime") && PlayerPrefs.HasKey("TargetBudgetTime"))
        {
            configOverrideBenchmark.TargetFrameTime = PlayerPrefs.GetFloat("TargetFrameTime");
            configOverrideBenchmark.TargetBudgetTime = PlayerPrefs.GetFloat("TargetBudgetTime");
        }
        else if (QualitySettings.GetQualityLevel() == 1 && PlayerPrefs.HasKey("TargetFrameTimeLow") && PlayerPrefs.HasKey("TargetBudgetTimeLow"))
        {
            configOverrideBenchmark.TargetFrameTime = PlayerPrefs.GetFloat("TargetFrameTimeLow");
            configOverrideBenchmark.TargetBudgetTime = PlayerPrefs.GetFloat("TargetBudgetTimeLow");
        }

        return configOverrideBenchmark;
    }


    /// <summary>
    /// Short real-time pause before the benchmark begins, then shows the progress panel again.
    /// </summary>
    IEnumerator WaitBench()
    {
        yield return new WaitForSecondsRealtime(0.2f);
        m_BenchInfo.SetActive(true);
        StartCoroutine(Bench());
    }

    /// <summary>
    /// Pairs an inference override with a quality level.
    /// </summary>
    public class Pass
    {
        public InferenceConfigOverride m_configOverride;
        public int m_qualityIndex;
    }

    public List<Pass> m_Passes = new List<Pass>();


    /// <summary>
    /// Runs five passes in fixed order: FPS at High, FPS at Low with the quality choice, frame and
    /// budget targets, timed CPU synthesis, and timed GPU synthesis with the final backend choice.
    /// Each pass reads values set by earlier ones, so the order cannot change. A Low result under
    /// 30 FPS ends the loop after pass 1.
    /// </summary>
    IEnumerator Bench(int a_Idx = 0)
    {
        Debug.Log("Starting bench, using " + QualitySettings.names[0]);

        // m_DebugText is only appended to and never cleared, so each Retest run adds to the same
        // log.
        m_DebugText.text += "\n" + Time.realtimeSinceStartup.ToString("F1") + " - Starting test \n";
        yield return new WaitForSeconds(0.5f);
        {
            float fpsHigh = 0f;
            float fpsLow = 0f;
            int chosenQualityLevel = 0;

            // These values last only until pass 2 overwrites them; passes 3 and 4 read the
            // computed values.
            float targetBudgetTimeHigh = 0.05f;
            float targetFrameTimeHigh = 0.016666f;
            float targetBudgetTimeLow = 0.05f;
            float targetFrameTimeLow = 0.016666f;
            // Both start at 1000 s; pass 4 compares the GPU time with the CPU time measured in
            // pass 3.
            float inferenceOnlyTimeCPU = 1000f;
            float inferenceOnlyTimeGPU = 1000f;
            BackendType backendType = BackendType.CPU;

            // Vendor check used in pass 4: when the lowercased vendor name contains either
            // substring, the GPU pass runs on CPU and GPUCompute is never chosen.
            bool isAmd = ((SystemInfo.graphicsDeviceVendor.ToLower().Contains("amd")
                    || SystemInfo.graphicsDeviceVendor.ToLower().Contains("ati")));

            int startFrameCount = 0;
            float startTime = 0f;

            for (int pass = 0; pass < 5; pass++)
            {
                Debug.Log($"Iteration {pass}");
                if (pass == 0)  // Full pass 
                {
                    yield return new WaitForSeconds(0.5f);
                    Debug.Log("Testing FPS on High");
                    m_TechnoBabble.text = $"{Time.frameCount}_Pass 1 Initializing...";
                    // The difference in renderedFrameCount over a one-second real-time wait is the
                    // frame rate directly, so 143 frames counted means 143 FPS.
                    startFrameCount = Time.renderedFrameCount;
                    yield return new WaitForSecondsRealtime(1f);
                    fpsHigh = Time.renderedFrameCount - startFrameCount;


                    Debug.Log($"FPS: {fpsHigh}");
                    m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - {fpsHigh} FPS on High \n";
                    m_TechnoBabble.text = $"{Time.frameCount}... Sufficient Data accumulated: {fpsHigh}";
                }
                else if (pass == 1)
                {
                    // The quality threshold here is 62, while pass 2 uses 60 for frame times, so a
                    // result of 60 or 61 FPS picks Low quality but keeps a 60 FPS target for High.
                    if (fpsHigh < 62)
                    {
                        chosenQualityLevel = 1; //we want low quality if the fps is low on high
                        PlayerPrefs.SetInt("QualityIndex", chosenQualityLevel); //use this on highest level if able when not benchmarking

                    }
                    else
                    {
                        PlayerPrefs.SetInt("QualityIndex", 0); //use this on highest level if able when not benchmarking
                    }
                    Debug.Log("Testing FPS on Low");
                    m_TechnoBabble.text = $"{Time.frameCount}_Data Insufficent, Reaquire... Pass.2";
                    // From here until pass 4 sets the chosen level, quality stays at Low, so the
                    // CPU and GPU syntheses also render at Low.
                    QualitySettings.SetQualityLevel(1); //first init at lowest quality level
                    yield return new WaitForSeconds(0.5f);

                    startFrameCount = Time.renderedFrameCount;
                    yield return new WaitForSecondsRealtime(1f);
                    fpsLow = Time.renderedFrameCount - startFrameCount;

                    Debug.Log($"FPS: {fpsLow}");
                    m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - {fpsLow} FPS on LOW \n";
                    m_TechnoBabble.text = $"{Time.frameCount}_Found: {fpsLow}";



                    // Breaking here skips storing the frame times, budgets and backend and does
                    // not start the video; only QualityIndex has been stored.
                    if (fpsLow < 30) // less than unplayable
                    {
                        m_statsPrintout.text = $"FPS High: {fpsHigh} , FPS Low: {fpsLow} ";
                        m_BenchInfo.SetActive(false);
                        m_CompTooBad.SetActive(true);
                        break;
                    }
                }
                else
                {
                    if (pass == 2) // first grab the times on the main thread
                    {
                        // Under 60 FPS the target becomes one 30 FPS frame; otherwise it is one 60
                        // FPS frame.
                        if (fpsHigh < 60)
                        {
                            targetFrameTimeHigh = 0.033333335f;
                            m_TechnoBabble.text = $"{Time.frameCount}_Inadequacies detected";
                        }
                        else
                        {
                            targetFrameTimeHigh = 0.016666668f; // fps achieved its 60
                            m_TechnoBabble.text = $"{Time.frameCount}_Abundances detected...";
                        }
                        // The budget is the time left in the target frame after the measured frame
                        // time, with a floor of 0.0001 s. For example, 144 FPS gives 0.016667 -
                        // 0.006944 = 0.009722, 45 FPS gives 0.033333 - 0.022222 = 0.011111, and
                        // exactly 60 FPS leaves 0, which is raised to 0.0001.
                        targetBudgetTimeHigh = Mathf.Clamp(targetFrameTimeHigh - (1 / (fpsHigh)), 0.0001f, 1f);
                        Debug.Log("target = " + targetFrameTimeHigh + " - " + 1 / (fpsHigh) + " headroom = " + targetBudgetTimeHigh);
                        m_TechnoBabble.text = $"{Time.frameCount}_Temporal Space Allowance(Adjusted): {targetBudgetTimeHigh}";
                        m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - targetFrameTime: {targetFrameTimeHigh} \n";
                        m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - targetBudgetTime: {targetBudgetTimeHigh} \n";
                        PlayerPrefs.SetFloat("TargetFrameTime", targetFrameTimeHigh);
                        PlayerPrefs.SetFloat("TargetBudgetTime", targetBudgetTimeHigh);

                        // Same calculation for the Low measurement, stored under the Low keys.
                        if (fpsLow < 60)
                        {
                            targetFrameTimeLow = 0.033333335f;
                            m_TechnoBabble.text = $"{Time.frameCount}_Inadequacies detected";
                        }
                        else
                        {
                            targetFrameTimeLow = 0.016666668f; // fps achieved its 60
                            m_TechnoBabble.text = $"{Time.frameCount}_Abundances detected...";
                        }
                        targetBudgetTimeLow = Mathf.Clamp(targetFrameTimeLow - (1 / (fpsLow)), 0.0001f, 1f);
                        Debug.Log("target = " + targetFrameTimeLow + " - " + 1 / (fpsLow) + " headroom = " + targetBudgetTimeLow);

                        m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - targetFrameTimeLow: {targetFrameTimeLow} \n";
                        m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - targetBudgetTimeLow: {targetBudgetTimeLow} \n";
                        PlayerPrefs.SetFloat("TargetFrameTimeLow", targetFrameTimeLow);
                        PlayerPrefs.SetFloat("TargetBudgetTimeLow", targetBudgetTimeLow);
                    }
                   else if (pass == 3) // do inf on CPU
                    {
                        Debug.Log("Testing Inference on CPU");
                        m_TechnoBabble.text = $"{Time.frameCount}_Engaging Central Processing Unit__";

                        // Cleared before Synthesize so that only the completion of this request
                        // ends the wait below.
                        m_DoneWithPass = false; // wait for complete callback
                        configOverrideBenchmark.PreferredBackendType = BackendType.CPU;
                        // chosenQualityLevel is only ever 0 or 1, so exactly one branch sets the
                        // module and the times; the budget goes through the same
                        // subtract-and-clamp as Apply.
                        if (chosenQualityLevel == 0)
                        {
                            m_ThespeonInput.ModuleType = ModuleType.XL;
                            configOverrideBenchmark.TargetFrameTime = targetFrameTimeHigh;
                            configOverrideBenchmark.TargetBudgetTime = Mathf.Clamp(targetBudgetTimeHigh - m_Settings.SubtractBudget, m_Settings.BudgetClampMin, m_Settings.BudgetClampMax);
  
                        }
                        if (chosenQualityLevel == 1)
                        {
                            m_ThespeonInput.ModuleType = ModuleType.M;
                            configOverrideBenchmark.TargetFrameTime = targetFrameTimeLow;
                            configOverrideBenchmark.TargetBudgetTime = Mathf.Clamp(targetBudgetTimeLow - m_Settings.SubtractBudget, m_Settings.BudgetClampMin, m_Settings.BudgetClampMax);
                        }

                        ThespeonCharacterAsset tsChar = ActorMappingSettings.GetCharacterAsset("Narrator");
                        // The preload uses the asset's module type, while the synthesis uses the
                        // module set on the input above.
                        bool preloadSuccess = engine.TryPreloadCharacter(tsChar.characterName, tsChar.moduleType);
                        Debug.Log("Preload success = " + preloadSuccess);
                        // Timing starts after Synthesize returns and ends on the first frame that
                        // sees m_DoneWithPass set, so the measured time is rounded up to a whole
                        // frame.
                        engine.Synthesize(m_ThespeonInput, "SampleSynthesisSession", configOverrideBenchmark);

                        startTime = Time.realtimeSinceStartup;
                        startFrameCount = Time.renderedFrameCount;

                        // Yielding a value that is not a yield instruction resumes the coroutine
                        // on the next frame, so frames keep rendering while synthesis runs.
                        while (!m_DoneWithPass)
                        {
                            yield return false;
                        }

                       

                        int framesRendered = Time.renderedFrameCount - startFrameCount;
                        inferenceOnlyTimeCPU = Time.realtimeSinceStartup - startTime;
                        // Average frame rate during synthesis; for example, 90 frames over 1.5 s
                        // gives 60 FPS.
                        float fpsRes = framesRendered / inferenceOnlyTimeCPU;
                        Debug.Log($"Inference on CPU Took {inferenceOnlyTimeCPU} at {fpsRes} fps");
                        m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - Inference on CPU Took {inferenceOnlyTimeCPU} at {fpsRes} fps \n";
                        m_TechnoBabble.text = $"{Time.frameCount}_ResponseTime Found: {inferenceOnlyTimeCPU}";
                    }
                    else if (pass == 4) // do second Infer on GPU
                    {
                        Debug.Log("Testing Inference on GPU");
                        m_TechnoBabble.text = $"{Time.frameCount}_Initalizing Visual Processor*#";
                        m_DoneWithPass = false; // wait for complete callback

                        // For these vendors the GPU pass still runs, but on CPU, so its time is
                        // measured while the backend check below always picks CPU.
                        if (isAmd)
                        {
                            configOverrideBenchmark.PreferredBackendType = BackendType.CPU; //Due to instability of AMD GPU backend
                        }
                        else
                        {
                            configOverrideBenchmark.PreferredBackendType = BackendType.GPUCompute;
                        }
                        // Overwritten by whichever quality branch below matches.
                        configOverrideBenchmark.TargetFrameTime = targetFrameTimeHigh;
                        if (chosenQualityLevel == 0)
                        {
                            m_ThespeonInput.ModuleType = ModuleType.XL;
                            configOverrideBenchmark.TargetFrameTime = targetFrameTimeHigh;

                            configOverrideBenchmark.TargetBudgetTime = Mathf.Clamp(targetBudgetTimeHigh - m_Settings.SubtractBudget, m_Settings.BudgetClampMin, m_Settings.BudgetClampMax);
                        }
                        if (chosenQualityLevel == 1) 
                        {
                            m_ThespeonInput.ModuleType = ModuleType.M;
                            configOverrideBenchmark.TargetFrameTime = targetFrameTimeLow;
                            configOverrideBenchmark.TargetBudgetTime = Mathf.Clamp(targetBudgetTimeLow - m_Settings.SubtractBudget, m_Settings.BudgetClampMin, m_Settings.BudgetClampMax);
                        }

                        ThespeonCharacterAsset tsChar = ActorMappingSettings.GetCharacterAsset("Narrator");
                        bool preloadSuccess = engine.TryPreloadCharacter(tsChar.characterName, tsChar.moduleType);
                        Debug.Log("Preload success = " + preloadSuccess);
                        engine.Synthesize(m_ThespeonInput, "SampleSynthesisSession", configOverrideBenchmark);

                        startTime = Time.realtimeSinceStartup;
                        startFrameCount = Time.renderedFrameCount;

                        while (!m_DoneWithPass)
                        {
                            yield return false;
                        }

                        int framesRendered = Time.renderedFrameCount - startFrameCount;
                        inferenceOnlyTimeGPU = Time.realtimeSinceStartup - startTime;
                        float fpsRes = framesRendered / inferenceOnlyTimeGPU;
                        Debug.Log($"Inference on GPU Took {inferenceOnlyTimeGPU} at {fpsRes} fps");
                        m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - Inference on GPU Took {inferenceOnlyTimeGPU} at {fpsRes} fps \n";
                        m_TechnoBabble.text = $"{Time.frameCount}_ResponseTime Found: {inferenceOnlyTimeGPU}";

                        // GPUCompute wins only when the vendor check is false and the GPU time is
                        // strictly shorter; a tie goes to CPU.
                        if (!isAmd && inferenceOnlyTimeGPU < inferenceOnlyTimeCPU)
                        {
                            backendType = BackendType.GPUCompute;
                            Debug.Log("Setting GPUCompute as backend");
                        }
                        else
                        {
                            backendType = BackendType.CPU;
                            Debug.Log("Setting CPU as backend");
                        }
                        // Stored so that Apply and GetThespeonSettings reuse the winner on later
                        // launches, and set on the shared override for this session.
                        PlayerPrefs.SetInt("BackendType", (int)backendType);
                        configOverrideBenchmark.PreferredBackendType = backendType;

                        m_statsPrintout.text = $"FPS High: {fpsHigh.ToString("F0")}" +
                            $" ({targetBudgetTimeHigh.ToString("F4")}), FPS Low: {fpsLow.ToString("F0")} " +
                            $"({targetBudgetTimeLow.ToString("F4")}), Quality Level: {chosenQualityLevel}, BackendType: {backendType.ToString()} ";

                        m_DebugText.text += $"{Time.realtimeSinceStartup.ToString("F1")} - Quality Level: {chosenQualityLevel} {backendType.ToString()} \n";
                        // Restores the chosen level, since quality has been at Low since pass 1.
                        QualitySettings.SetQualityLevel(chosenQualityLevel);

                        m_BenchInfo.SetActive(false);
                        m_Video.SendMessage("StartPlayback");
                    }
                }
            }


        }

    }



    /// <summary>
    /// True once Start has run past the skip check; false when the benchmark scene was skipped.
    /// </summary>
    public static bool Initialized()
    {
        return Instance != null;
    }

    private static Benchmarking Instance = null;


    /// <summary>
    /// Shared by Apply, GetThespeonSettings, Bench and the debug keys in Update, each of which
    /// edits this one object in place.
    /// </summary>
    private static InferenceConfigOverride configOverrideBenchmark = new InferenceConfigOverride
    {
        PreferredBackendType = BackendType.CPU,
        TargetBudgetTime = 0.004,
        TargetFrameTime = 0.016666666667,
        BufferSeconds = 0.3f,
        UseAdaptiveScheduling = true,
        OvershootMargin = 1.5f,
        MaxSkipLayers = 25,
        Verbosity = VerbosityLevel.Detailed
    };

    private AudioClip audioClip;
    /// <summary>
    /// Set by OnSynthesisComplete and polled by Bench; cleared before each timed synthesis.
    /// </summary>
    private bool m_DoneWithPass;

    /// <summary>
    /// Built in Start from the Narrator asset; Bench changes only its ModuleType, and the Delete
    /// key replaces it.
    /// </summary>
    private ThespeonInput m_ThespeonInput;


    /// <summary>
    /// Home, Delete and End are debug shortcuts that act on the shared override and the frame cap
    /// at runtime.
    /// </summary>
    private void Update() // Visual update loop
    {
        if (Keyboard.current != null && Keyboard.current.homeKey.wasPressedThisFrame)
        {
            // Flips adaptive scheduling on the shared override, which affects every later
            // synthesis that uses it.
            configOverrideBenchmark.UseAdaptiveScheduling = !configOverrideBenchmark.UseAdaptiveScheduling;
        }


        // Toggles the 60 FPS cap, then starts a much longer synthesis with a 0.02 s budget.
        if (Keyboard.current != null && Keyboard.current.deleteKey.wasPressedThisFrame)
        {
            if (Application.targetFrameRate == 60)
                Application.targetFrameRate = -1;
            else
            {
                Application.targetFrameRate = 60;
            }
            // This budget stays on the shared override until Apply, GetThespeonSettings or a
            // benchmark pass writes it again.
            configOverrideBenchmark.TargetBudgetTime = 0.02f;
            var inputSegments = new List<ThespeonInputSegment>();
            inputSegments.Add(new ThespeonInputSegment("This is a test line to benchmark ", null, Emotion.Neutral));
            inputSegments.Add(new ThespeonInputSegment("the time it takes to synthesize this dialog", null, Emotion.Neutral));
            inputSegments.Add(new ThespeonInputSegment("Thank you for your interest in The Book Collector and this free sample. Here you can view a complete issue from Spring 2023 which includes articles on Jane Eyre, Sardou, Nostell Priory, Walpole, Book binding and much more. If you like what you see, you can purchase a full subscription to include a printed copy four times a year plus free, unlimited access to our online archive via Exact Editions from 1947 to the present day. Online-only subscriptions are also available. You are welcome to tour the Archive before committing yourself to a subscription, but will be unable to download the issue PDFs. To do this go to the Archive page and search in whichever category interests you.", null, Emotion.Neutral));

            // Replaces the field with another character on module L. Bench reuses this field and
            // resets only its ModuleType, so a later Retest synthesizes this longer text with this
            // character.
            m_ThespeonInput = new ThespeonInput(inputSegments, "Corvin Ashdale");
            m_ThespeonInput.ModuleType = ModuleType.L;

            Debug.Log("Starting synth on " + configOverrideBenchmark.PreferredBackendType + ", TargetFrameTime: " + configOverrideBenchmark.TargetFrameTime + ", TargetBudgetTime: " + configOverrideBenchmark.TargetBudgetTime + ", AdaptiveScheduling: " + configOverrideBenchmark.UseAdaptiveScheduling);
            // The only place m_synthesisStartTime is set; OnSynthesisComplete uses it for its
            // duration log.
            m_synthesisStartTime = Time.realtimeSinceStartup;
            engine.Synthesize(m_ThespeonInput, "SampleSynthesisSession", configOverrideBenchmark);

        }
        // Toggles the 60 FPS cap without starting a synthesis.
        if (Keyboard.current != null && Keyboard.current.endKey.wasPressedThisFrame)
        {

            if (Application.targetFrameRate == 60)
                Application.targetFrameRate = -1;
            else
            {
                Application.targetFrameRate = 60;
            }

        }
    }


    /// <summary>
    /// Called by the engine with each chunk of synthesized samples, which are queued for
    /// OnAudioRead to play.
    /// </summary>
    private void OnAudioPacketReceive(string synthID, float[] data)
    {
        // Random.Range with int arguments excludes the upper bound, so every index it returns is
        // valid, but the array needs at least one entry.
        m_TechnoBabble.text = $"{Time.frameCount}_{m_audioRecievedLines[UnityEngine.Random.Range(0, m_audioRecievedLines.Length)]}...";
        lock (audioData)
        {
            audioData.AddRange(data);
        }
    }

    private float m_synthesisStartTime;

    /// <summary>
    /// Ends Bench's current wait. The logged duration uses m_synthesisStartTime, which only the
    /// Delete key sets, while Bench times its passes with its own startTime.
    /// </summary>
    private void OnSynthesisComplete(string sessionID)
    {
        m_TechnoBabble.text = "Synthesis Achieved...";
        m_DoneWithPass = true;
        Debug.Log("Synth Test took: " + (Time.realtimeSinceStartup - m_synthesisStartTime) + ", TargetFrameRate: " + Application.targetFrameRate);
    }

    public TextMeshProUGUI m_DebugText;
    public String[] m_audioRecievedLines;

    /// <summary>
    /// Read callback for the streamed clip: fills Unity's buffer from the front of the queue and
    /// pads the rest with silence.
    /// </summary>
    private void OnAudioRead(float[] data)
    {
        lock (audioData)
        {
            // Example: a 4096-sample request with 1000 queued copies those 1000, removes them from
            // the queue and zeroes the other 3096; with 5000 queued it copies 4096 and leaves 904
            // for the next call.
            int numFrames = Mathf.Min(data.Length, audioData.Count);
            audioData.CopyTo(0, data, 0, numFrames); // Copy frames to Unity's buffer
            audioData.RemoveRange(0, numFrames);   // Remove unplayed frames

            // When the queue runs short, the missing samples play as silence.
            if (numFrames < data.Length)
            {
                Array.Fill(data, 0.0f, numFrames, data.Length - numFrames);
            }
        }
    }



}
