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

    private LocalizationManager()
    {
        Load(DefaultLanguage);
    }

    private void Load(string language)
    {
        _strings.Clear();
        TextAsset asset = Resources.Load<TextAsset>("Localization/" + language);
        if (asset == null)
        {
            Debug.LogError("no localization for language " + language);
            return;
        }

        foreach (string rawLine in asset.text.Split('\n'))
        {
            string line = rawLine.TrimEnd('\r');
            int separator = line.IndexOf('=');
            if (line.Length == 0 || line[0] == '#' || separator <= 0)
                continue;
            _strings[line.Substring(0, separator).Trim()] = line.Substring(separator + 1).Replace("\\n", "\n");
        }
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
