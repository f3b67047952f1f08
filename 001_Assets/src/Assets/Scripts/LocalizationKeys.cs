/// <summary>
/// keys of the strings in Resources/Localization/&lt;language&gt; (one "Key=text" a line)
/// </summary>
public static class LocalizationKeys
{
    public const string MovesEnded = "MovesEnded";
    public const string PullBears = "PullBears";
    public const string PopTheBottles = "PopTheBottles";
    public const string FindBears = "FindBears";
    public const string CollectChocolate = "CollectChocolate";
    public const string CollectBubblegum = "CollectBubblegum";
    public const string CollectHoneyBears = "CollectHoneyBears";
}
