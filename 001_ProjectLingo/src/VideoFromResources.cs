/*
 * Plays a clip from streaming assets into a RawImage and reveals a follow-up object after a delay.
 * Awake hides both and starts preparation; once prepared, the rect is sized and a render texture
 * attached. StartPlayback plays, and ResetVideo stops and hides both again.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Video;

public class VideoFromResources : MonoBehaviour
{
    private RawImage m_rawImage;
    private VideoPlayer m_Player;
    public string m_StreamingAssetRelativePath;
    public float m_delayToShowButton = 1;
    public GameObject m_Done;

    private bool m_hasLooped = false;

    private void Awake()
    {
        // Hidden here so the object only appears after playback has run long enough.
        m_Done.SetActive(false);
        m_rawImage = GetComponent<RawImage>();
        m_rawImage.enabled = false;
        m_Player = GetComponent<VideoPlayer>();
        m_Player.loopPointReached += OnLoopPointReached;
        m_Player.source = VideoSource.Url;
        m_Player.url = Application.streamingAssetsPath+"/"+m_StreamingAssetRelativePath;
        StartCoroutine(PrepVideo());
    }

    private IEnumerator PrepVideo()
    {
        AudioSource audioSrc = m_Player.GetComponent<AudioSource>();
        m_Player.audioOutputMode = VideoAudioOutputMode.AudioSource;
        m_Player.controlledAudioTrackCount =  1;
        m_Player.EnableAudioTrack(0, true);
        m_Player.SetTargetAudioSource(0, audioSrc);
        m_Player.Prepare();

        // Polled each frame because Prepare is asynchronous, and width and height are not
        // meaningful until it finishes.
        while (!m_Player.isPrepared)
        {
            yield return null;
        }

        float aspect = (float)m_Player.width / (float)m_Player.height;
        // Height is capped at the screen height and width follows from the aspect, so a 1920x1080
        // clip on a 720-high screen gives 1280x720.
        int heightToUse = Mathf.RoundToInt(Mathf.Min((float)m_Player.height, (float)Screen.height));        
        Vector2 newSizeDelta = new Vector2(heightToUse * aspect, heightToUse);

        Debug.Log("Aspect: " + aspect + ", res: " + newSizeDelta
            + ", m_Player.width: " + m_Player.width
            +", m_Player.height " + m_Player.height);

        ((RectTransform)transform.parent.transform).sizeDelta = newSizeDelta;
        ((RectTransform)transform).sizeDelta = newSizeDelta;

        // The texture uses the clip's native resolution, not the resized rect, so the RawImage
        // scales it to fit.
        m_Player.targetTexture = new RenderTexture((int)m_Player.width, (int)m_Player.height, UnityEngine.Experimental.Rendering.GraphicsFormat.B8G8R8A8_UNorm, UnityEngine.Experimental.Rendering.GraphicsFormat.None);
        m_rawImage.texture = m_Player.targetTexture;
    }

    public void StartPlayback()
    {
        StartCoroutine(PlayVideo());
    }

    public void ResetVideo()
    {
        m_Player.Stop();
        m_Done.SetActive(false);
        m_rawImage.enabled = false;
    }


    void OnLoopPointReached(VideoPlayer vp)
    {
        m_hasLooped = true;
    }

    private IEnumerator PlayVideo()
    {
        m_rawImage.enabled = true;
        // Cleared before Play so a loop flag left from an earlier run does not show the button at
        // once.
        m_hasLooped = false;
        m_Player.Play();

        // m_Player.time is in seconds, so the default shows m_Done one second into playback, or
        // at the clip's end when it is shorter.
        while(m_Player.time < m_delayToShowButton && !m_hasLooped)
        {
            yield return null;
        }
        m_Done.SetActive(true);
    }
}
