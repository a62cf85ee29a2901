using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

public class Language : MonoSingleton<Language>
{

	private bool loading = false;
	public string currentLanguage = "EN";
	Dictionary<string, string> dictionary = new Dictionary<string, string>();
	string loadingScene = string.Empty;

	void Start()
	{
		// Subscribed before SetLanguage so loads started afterwards are observed.
		SceneManager.sceneLoaded += SceneLoaded;
		SetLanguage(PlayerPrefs.GetString("LanguageChoice", "EN"));
	}

	public void SetLanguage(string newLanguage)
	{
		// Set language to the new language.
		currentLanguage = newLanguage;

		// Save new language.
		PlayerPrefs.SetString("LanguageChoice", newLanguage);

		// Reload dictionary.
		LoadDictionary();

		// Save new language format.
		PlayerPrefs.SetString("Language", GetString("names").Substring(0, 2));
	}

	void LoadDictionary()
	{
		// Load the new dictionary based on the selected language.
		TextAsset textAssetDictionary = Resources.Load("Dictionary_" + currentLanguage) as TextAsset;

		// If the selected language can be loaded then replace the old one.
		if (textAssetDictionary != null)
		{
			// Clear out the dictionary.
			dictionary.Clear();

			// Split it up into each line.
			string[] lines = textAssetDictionary.text.Replace("\r\n", "\n").Split('\n');

			// For every word or phrase add it to the dictionary.
			foreach (string line in lines)
			{
				string[] keyValue = line.Split('=', 2);

				if (keyValue.Length > 1)
				{
					// A key listed twice keeps its last value.
					dictionary[keyValue[0]] = keyValue[1];
				}
			}
		}
	}

	public string GetString(string key)
	{
		if (dictionary.ContainsKey(key))
		{
			return dictionary[key];
		}
		else
		{
			// Missing keys return the key itself, so untranslated text shows its key.
			return key;
		}
	}

	public void LoadScene(string sceneName)
	{
		StartCoroutine(LoadCoroutine(sceneName));
	}

	IEnumerator LoadCoroutine(string sceneName)
	{
		loading = true;
		int frames = 0;
		loadingScene = string.Empty;

		// Tries the language-specific scene first, e.g. "Menu" with "FR" loads "Menu_FR"; the loop
		// waits up to 25 frames for SceneLoaded to report it.
		SceneManager.LoadScene(sceneName + "_" + currentLanguage);
		while (loading == true && frames < 25)
		{
			yield return new WaitForEndOfFrame();
			frames++;
		}

		// If another scene or nothing arrived within 25 frames, the default scene named sceneName
		// is loaded instead.
		if (loadingScene != sceneName + "_" + currentLanguage)
		{
			SceneManager.LoadScene(sceneName);
		}
	}

	void SceneLoaded(Scene scene, LoadSceneMode m)
	{
		loadingScene = scene.name;
		loading = false;
	}
}
