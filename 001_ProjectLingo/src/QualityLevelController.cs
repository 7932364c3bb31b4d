/*
 * Sets every object in m_disableOnLow active only at quality level 0 and inactive at any other
 * level. It applies the saved QualityIndex at start and then each change of Unity's active quality
 * level until destroyed.
 */
using UnityEngine;

public class QualityLevelController : MonoBehaviour
{
    public GameObject[] m_disableOnLow;

    private int m_qualityLevel;

    void Start()
    {
        QualitySettings.activeQualityLevelChanged += QualitySettings_activeQualityLevelChanged;
        if (PlayerPrefs.HasKey("QualityIndex"))
        {
            Change(PlayerPrefs.GetInt("QualityIndex"));
        }
    }

    private void QualitySettings_activeQualityLevelChanged(int previousQuality, int currentQuality)
    {
        // A change event that reports the same level is ignored.
        if(previousQuality != currentQuality)
        {
           Change(currentQuality);
        }
    
    }

    private void Change(int currentQuality)
    {
        foreach (var item in m_disableOnLow)
        {
            item.SetActive(currentQuality == 0);
        }
    }

    private void OnDestroy()
    {
        QualitySettings.activeQualityLevelChanged -= QualitySettings_activeQualityLevelChanged;
    }
}
