/*
 * Exposes a public method that closes the running application when invoked.
 */
using UnityEngine;
using UnityEngine.UI;

public class QuitHandler : MonoBehaviour
{
    public void Quit() => Application.Quit();
}
