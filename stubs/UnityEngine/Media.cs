// Stand-in for the game engine (audio, art, rendering, video, UI widgets and small engine packages): placeholders with no device or renderer. Not the engine; only what the game's scripts call.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    public enum FFTWindow { Rectangular, Triangle, Hamming, Hanning, Blackman, BlackmanHarris }

    /// <summary>A streamed clip: its samples come from the reader callback.</summary>
    public sealed class AudioClip : Object
    {
        public delegate void PCMReaderCallback(float[] data);
        internal int m_Samples, m_Channels, m_Frequency;
        internal PCMReaderCallback m_Reader;

        AudioClip() { }
        public static AudioClip Create(string name, int lengthSamples, int channels, int frequency, bool stream, PCMReaderCallback pcmreadercallback) =>
            new AudioClip { name = name, m_Samples = lengthSamples, m_Channels = channels, m_Frequency = frequency, m_Reader = pcmreadercallback };
    }

    public sealed class AudioSource : Behaviour
    {
        const int History = 16384, Chunk = 4096;
        bool m_Playing, m_Paused;
        int m_Position, m_Write;
        float[][] m_History;

        public AudioClip clip { get; set; }
        public bool loop { get; set; }
        public bool isPlaying => m_Playing && !m_Paused;

        public void Play() { m_Playing = true; m_Paused = false; m_Position = 0; }
        public void Pause() { if (m_Playing) m_Paused = true; }
        public void UnPause() => m_Paused = false;
        public void Stop() { m_Playing = m_Paused = false; m_Position = 0; m_History = null; }

        // Each frame a playing source pulls frequency x deltaTime samples through the clip's reader, as the audio device would.
        void Update()
        {
            if (!isPlaying || clip == null) return;
            int channels = Math.Max(1, clip.m_Channels);
            int frames = (int)Math.Round(clip.m_Frequency * (double)Time.deltaTime);
            while (frames > 0)
            {
                int n = Math.Min(frames, Chunk / channels);
                if (!loop) n = Math.Min(n, clip.m_Samples - m_Position);
                if (n <= 0) { m_Playing = false; return; }
                var data = new float[n * channels];
                clip.m_Reader?.Invoke(data);
                Keep(data, channels);
                m_Position += n;
                if (loop && clip.m_Samples > 0) m_Position %= clip.m_Samples;
                frames -= n;
            }
        }

        void Keep(float[] data, int channels)
        {
            if (m_History == null || m_History.Length != channels)
            {
                m_History = new float[channels][];
                for (int c = 0; c < channels; c++) m_History[c] = new float[History];
                m_Write = 0;
            }
            for (int f = 0; f < data.Length / channels; f++)
            {
                for (int c = 0; c < channels; c++) m_History[c][m_Write] = data[f * channels + c];
                m_Write = (m_Write + 1) % History;
            }
        }

        /// <summary>Magnitude spectrum (samples.Length bins up to half the sample rate) of the last 2 x samples.Length samples pulled; a full-scale sine gives about 0.5 in its bin.</summary>
        public void GetSpectrumData(float[] samples, int channel, FFTWindow window)
        {
            int n = samples.Length, m = 2 * n;
            if (n < 64 || n > History / 2 || (n & (n - 1)) != 0)
            {
                Debug.LogError("GetSpectrumData: the sample count must be a power of two from 64 to " + History / 2 + ".");
                return;
            }
            var re = new double[m];
            var im = new double[m];
            float[] h = m_History != null && channel >= 0 && channel < m_History.Length ? m_History[channel] : null;
            double wsum = 0;
            for (int i = 0; i < m; i++)
            {
                double w = Window(window, i, m);
                wsum += w;
                if (h != null) re[i] = h[(m_Write - m + i + History) % History] * w;
            }
            Fft(re, im);
            for (int k = 0; k < n; k++) samples[k] = (float)(Math.Sqrt(re[k] * re[k] + im[k] * im[k]) / wsum);
        }

        static double Window(FFTWindow window, int i, int m)
        {
            double x = 2 * Math.PI * i / (m - 1);
            switch (window)
            {
                case FFTWindow.Triangle: return 1 - Math.Abs(2.0 * i / (m - 1) - 1);
                case FFTWindow.Hamming: return 0.54 - 0.46 * Math.Cos(x);
                case FFTWindow.Hanning: return 0.5 - 0.5 * Math.Cos(x);
                case FFTWindow.Blackman: return 0.42 - 0.5 * Math.Cos(x) + 0.08 * Math.Cos(2 * x);
                case FFTWindow.BlackmanHarris: return 0.35875 - 0.48829 * Math.Cos(x) + 0.14128 * Math.Cos(2 * x) - 0.01168 * Math.Cos(3 * x);
                default: return 1;
            }
        }

        // In-place radix-2 FFT; the length is a power of two.
        static void Fft(double[] re, double[] im)
        {
            int n = re.Length;
            for (int i = 1, j = 0; i < n; i++)
            {
                int bit = n >> 1;
                for (; (j & bit) != 0; bit >>= 1) j ^= bit;
                j ^= bit;
                if (i < j) { (re[i], re[j]) = (re[j], re[i]); (im[i], im[j]) = (im[j], im[i]); }
            }
            for (int len = 2; len <= n; len <<= 1)
            {
                double ang = -2 * Math.PI / len;
                for (int i = 0; i < n; i += len)
                    for (int k = 0; k < len / 2; k++)
                    {
                        double c = Math.Cos(ang * k), s = Math.Sin(ang * k);
                        int a = i + k, b = a + len / 2;
                        double xr = re[b] * c - im[b] * s, xi = re[b] * s + im[b] * c;
                        re[b] = re[a] - xr; im[b] = im[a] - xi;
                        re[a] += xr; im[a] += xi;
                    }
            }
        }
    }

    public sealed class AudioListener : Behaviour { }

    /// <summary>The screen size (1920x1080 unless the host sets another).</summary>
    public static class Screen
    {
        public static int width { get; } = 1920;
        public static int height { get; } = 1080;
    }

    public sealed class Camera : Behaviour
    {
        const float FieldOfView = 60f;

        /// <summary>A ray from the camera's position through a viewport point ((0,0) bottom left, (1,1) top right).</summary>
        public Ray ViewportPointToRay(Vector3 pos)
        {
            float t = MathF.Tan(FieldOfView * 0.5f * Mathf.Deg2Rad), aspect = (float)Screen.width / Screen.height;
            var dir = new Vector3((pos.x - 0.5f) * 2f * t * aspect, (pos.y - 0.5f) * 2f * t, 1f);
            return new Ray(transform.position, transform.rotation * dir);
        }
    }

    public sealed class Canvas : Behaviour { }

    /// <summary>The transform of a UI object: the host makes one with new GameObject(name, typeof(RectTransform)).</summary>
    public sealed class RectTransform : Transform
    {
        public Vector2 sizeDelta { get; set; }
    }

    public class Texture : Object
    {
        public int width { get; protected set; }
        public int height { get; protected set; }
    }

    public class Texture2D : Texture { }

    public class RenderTexture : Texture
    {
        public RenderTexture(int width, int height, Experimental.Rendering.GraphicsFormat colorFormat, Experimental.Rendering.GraphicsFormat depthStencilFormat)
        {
            this.width = width;
            this.height = height;
        }
    }

    /// <summary>A placeholder mesh: only named blend shapes.</summary>
    public sealed class Mesh : Object
    {
        readonly List<string> m_BlendShapes = new List<string>();
        public int blendShapeCount => m_BlendShapes.Count;
        public string GetBlendShapeName(int shapeIndex) => m_BlendShapes[shapeIndex];
        /// <summary>Adds a frame to the named blend shape, creating the shape if it is new; the deltas may be null.</summary>
        public void AddBlendShapeFrame(string shapeName, float frameWeight, Vector3[] deltaVertices, Vector3[] deltaNormals, Vector3[] deltaTangents)
        {
            if (!m_BlendShapes.Contains(shapeName)) m_BlendShapes.Add(shapeName);
        }
    }

    /// <summary>A material is a dictionary of named colours.</summary>
    public class Material : Object
    {
        readonly Dictionary<string, Color> m_Colors = new Dictionary<string, Color>();
        public Color GetColor(string name) => m_Colors.TryGetValue(name, out var c) ? c : default;
        public void SetColor(string name, Color value) => m_Colors[name] = value;
    }

    public sealed class SkinnedMeshRenderer : Component
    {
        Mesh m_Mesh;
        float[] m_Weights = new float[0];
        Material m_Material;

        public Mesh sharedMesh { get => m_Mesh; set { m_Mesh = value; m_Weights = new float[0]; } }
        /// <summary>This renderer's own material (a blank one until something is set).</summary>
        public Material material => m_Material ??= new Material { name = name + " (Instance)" };

        public float GetBlendShapeWeight(int index) => index >= 0 && index < m_Weights.Length ? m_Weights[index] : 0f;
        public void SetBlendShapeWeight(int index, float value)
        {
            int count = m_Mesh == null ? 0 : m_Mesh.blendShapeCount;
            if (index < 0 || index >= count) return;
            if (m_Weights.Length < count) Array.Resize(ref m_Weights, count);
            m_Weights[index] = value;
        }
    }

    /// <summary>Holds the global shader values set through command buffers.</summary>
    public class Shader : Object
    {
        static readonly Dictionary<string, float[]> s_FloatArrays = new Dictionary<string, float[]>();

        /// <summary>A copy of the global array, or null when it was never set.</summary>
        public static float[] GetGlobalFloatArray(string name) => s_FloatArrays.TryGetValue(name, out var a) ? (float[])a.Clone() : null;

        // The first set fixes the array's length; later values are cut to it.
        internal static void SetGlobalFloatArray(string name, float[] values)
        {
            if (s_FloatArrays.TryGetValue(name, out var a)) Array.Copy(values, a, Math.Min(a.Length, values.Length));
            else s_FloatArrays[name] = (float[])values.Clone();
        }
    }

    public static class Graphics
    {
        public static void ExecuteCommandBuffer(Rendering.CommandBuffer buffer) { foreach (var c in buffer.m_Commands) c(); }
    }
}

namespace UnityEngine.Experimental.Rendering
{
    public enum GraphicsFormat { None, B8G8R8A8_UNorm }
}

namespace UnityEngine.Rendering
{
    public class CommandBuffer
    {
        internal readonly List<Action> m_Commands = new List<Action>();

        /// <summary>Records the values as they are now; Graphics.ExecuteCommandBuffer sets them.</summary>
        public void SetGlobalFloatArray(string propertyName, float[] values)
        {
            var copy = (float[])values.Clone();
            m_Commands.Add(() => Shader.SetGlobalFloatArray(propertyName, copy));
        }

        public void Release() => m_Commands.Clear();
    }
}

namespace UnityEngine.UI
{
    public sealed class CanvasScaler : Behaviour { }
    public sealed class GraphicRaycaster : Behaviour { }

    public class RawImage : Behaviour
    {
        public Texture texture { get; set; }
    }
}

namespace UnityEngine.Video
{
    public enum VideoSource { VideoClip, Url }
    public enum VideoAudioOutputMode { None, AudioSource, Direct, APIOnly }

    /// <summary>
    /// Plays a placeholder video: the file at url holds JSON {"length": seconds, "width": pixels, "height": pixels}.
    /// Prepare completes two frames later; time advances while playing; loopPointReached fires at the end, where playback stops.
    /// </summary>
    public sealed class VideoPlayer : Behaviour
    {
        public delegate void EventHandler(VideoPlayer source);
        public event EventHandler loopPointReached;

        int m_PrepareFrames;
        bool m_Playing;
        double m_Length;

        public VideoSource source { get; set; } = VideoSource.VideoClip;
        public string url { get; set; } = "";
        public VideoAudioOutputMode audioOutputMode { get; set; } = VideoAudioOutputMode.Direct;
        public ushort controlledAudioTrackCount { get; set; }
        public RenderTexture targetTexture { get; set; }
        public bool isPrepared { get; private set; }
        public double time { get; private set; }
        public uint width { get; private set; }
        public uint height { get; private set; }

        // The placeholder video has no sound track, so there is nothing to route.
        public void EnableAudioTrack(ushort trackIndex, bool enabled) { }
        public void SetTargetAudioSource(ushort trackIndex, AudioSource source) { }

        public void Prepare() { if (!isPrepared && m_PrepareFrames == 0) m_PrepareFrames = 2; }
        public void Play() { m_Playing = true; Prepare(); }
        public void Stop() { m_Playing = false; isPrepared = false; m_PrepareFrames = 0; time = 0; }

        void Update()
        {
            if (m_PrepareFrames > 0)
            {
                if (--m_PrepareFrames == 0) Load();
                return;
            }
            if (!m_Playing || !isPrepared) return;
            time += Time.deltaTime;
            if (time < m_Length) return;
            time = m_Length;
            m_Playing = false;
            loopPointReached?.Invoke(this);
        }

        void Load()
        {
            try
            {
                if (source != VideoSource.Url) throw new InvalidOperationException("no url source");
                using var doc = JsonDocument.Parse(File.ReadAllText(url));
                var root = doc.RootElement;
                m_Length = root.GetProperty("length").GetDouble();
                width = root.GetProperty("width").GetUInt32();
                height = root.GetProperty("height").GetUInt32();
                isPrepared = true;
            }
            catch (Exception e)
            {
                m_Playing = false;
                Debug.LogError("VideoPlayer cannot play url " + url + ": " + e.Message);
            }
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction<T0>(T0 arg0);
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Behaviour
    {
        public string text { get; set; } = "";
    }
}

namespace Unity.VisualScripting
{
    public static class ComponentHolderProtocol
    {
        public static UnityEngine.GameObject GameObject(this UnityEngine.Component component) => component.gameObject;
    }
}

namespace Unity.InferenceEngine
{
    // The values are stored in PlayerPrefs, so they stay fixed.
    public enum BackendType { CPU = 0, GPUCompute = 1 }
}
