/// <summary>
/// the game's languages; the strings of each are in Resources/Localization/&lt;file&gt; (eng: en, ukr: uk)
/// </summary>
public enum LanguageType
{
    eng,
    ukr
}
