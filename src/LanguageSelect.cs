/*
 * Forwards language choices and scene loads to the single shared Language instance.
 */
using UnityEngine;

public class LanguageSelect : MonoBehaviour
{

    public void SetLanguage(string newLanguage)
    {
        Language.Instance.SetLanguage(newLanguage);
    }

    public void LoadScene(string sceneName)
    {
        Language.Instance.LoadScene(sceneName);
    }
}
