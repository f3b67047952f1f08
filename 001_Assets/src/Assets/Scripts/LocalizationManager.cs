using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// the game's strings by key, read from the text asset Resources/Localization/&lt;language&gt;:
/// one "Key=text" a line; empty lines and lines starting with # are skipped, "\n" in a text is a line break
/// </summary>
public class LocalizationManager
{
    private const string DefaultLanguage = "en";

    private static LocalizationManager _instance;

    private readonly Dictionary<string, string> _strings = new Dictionary<string, string>();

    public static LocalizationManager Instance
    {
        get { return _instance ?? (_instance = new LocalizationManager()); }
    }

    /// <summary>
    /// raised after ChangeLanguage has loaded the strings of another language
    /// </summary>
    public event Action OnLanguageChange;

    private LanguageType _language;

    private LocalizationManager()
    {
        Load(DefaultLanguage);
    }

    /// <summary>
    /// loads the strings of the language and tells the listeners; a language without strings is refused (logged)
    /// </summary>
    public void ChangeLanguage(LanguageType language)
    {
        if (language == _language || !Load(language == LanguageType.ukr ? "uk" : DefaultLanguage))
        {
            return;
        }

        _language = language;
        if (OnLanguageChange != null)
        {
            OnLanguageChange();
        }
    }

    private bool Load(string language)
    {
        TextAsset asset = Resources.Load<TextAsset>("Localization/" + language);
        if (asset == null)
        {
            Debug.LogError("no localization for language " + language);
            return false;
        }

        _strings.Clear();
        foreach (string rawLine in asset.text.Split('\n'))
        {
            string line = rawLine.TrimEnd('\r');
            int separator = line.IndexOf('=');
            if (line.Length == 0 || line[0] == '#' || separator <= 0)
                continue;
            _strings[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Replace("\\n", "\n");
        }

        return true;
    }

    /// <summary>
    /// the text of the key (a LocalizationKeys constant), or an empty string when the key has none
    /// </summary>
    public string GetStringByKey(string key)
    {
        string value;
        return key != null && _strings.TryGetValue(key, out value) ? value : string.Empty;
    }
}
