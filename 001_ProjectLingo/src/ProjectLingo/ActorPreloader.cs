/*
 * Calls Preload on every assigned Speaker when the scene starts. With m_doWarmup set, a coroutine
 * runs instead and preloads the speakers one at a time with argument true, pausing m_waitForWarmup
 * seconds after each one.
 */
using Lingotion.Thespeon;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace ProjectLingo
{
    public class ActorPreloader : MonoBehaviour
    {
        public Speaker[] allSpeakers = null;

        float m_waitForWarmup = 2;
        bool m_doWarmup = false;
        // Start is called before the first frame update
        void Start()
        {

            if (m_doWarmup)
            {
                StartCoroutine(nameof(WaitForTime));
            }
            else
            {
                foreach(var speaker in allSpeakers)
                {
                    speaker.Preload(false);
                }
            }
         
        }


        IEnumerator WaitForTime()
        {
            foreach (var speaker in allSpeakers)
            {
                speaker.Preload(true);
                Debug.Log(Time.realtimeSinceStartup.ToString() + " Starting to wait for " + m_waitForWarmup.ToString() + " seconds");
                // WaitForSeconds counts scaled time, so a lowered Time.timeScale stretches each
                // pause. The log uses unscaled real time since startup.
                yield return new WaitForSeconds(m_waitForWarmup);
            }
            
        }

    }
}
