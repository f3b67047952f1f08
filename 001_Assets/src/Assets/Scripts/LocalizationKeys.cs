/// <summary>
/// keys of the strings in Resources/Localization/&lt;language&gt; (one "Key=text" a line)
/// </summary>
public static class LocalizationKeys
{
    /// <summary>
    /// Each value equals its constant's name and is matched against the text before the first '='
    /// on a line of the language file. LocalizationManager trims that key but compares it exactly,
    /// case included. A file key written as movesended would therefore not match, and
    /// GetStringByKey would return an empty string.
    /// </summary>
    public const string MovesEnded = "MovesEnded";
    public const string PullBears = "PullBears";
    public const string PopTheBottles = "PopTheBottles";
    public const string FindBears = "FindBears";
    public const string CollectChocolate = "CollectChocolate";
    public const string CollectBubblegum = "CollectBubblegum";
    public const string CollectHoneyBears = "CollectHoneyBears";

    // menu
    public const string MainMenu = "MainMenu";
    /// <summary>
    /// Every language file uses the same keys. ChangeLanguage clears and refills one dictionary, so
    /// a key missing from a single language file reads as an empty string only while that language
    /// is loaded.
    /// </summary>
    public const string Resume = "Resume";
    public const string Levels = "Levels";
    public const string Language = "Language";
    public const string Back = "Back";
    public const string Music = "Music";
    public const string Sound = "Sound";
    public const string Quit = "Quit";
    public const string LogIn = "LogIn";
    public const string LogOut = "LogOut";
    public const string Credits = "Credits";
    public const string Privacy = "Privacy";
    /// <summary>
    /// Privacy and Policy are separate keys, so each needs its own line in every language file.
    /// </summary>
    public const string Policy = "Policy";

    // credits
    public const string GameDevelopedBy = "GameDevelopedBy";
    /// <summary>
    /// Music1 is its own key, distinct from the menu's Music, so changing either text leaves the
    /// other unchanged.
    /// </summary>
    public const string Music1 = "Music1";
    public const string Close = "Close";

    // map
    public const string NewLevelsComingSoon = "NewLevelsComingSoon";

    // level start, play, win, loss, restart
    public const string Prepare = "Prepare";
    public const string Level = "Level";
    public const string BestScore = "BestScore";
    public const string Play = "Play";
    public const string MovesLeft = "MovesLeft";
    public const string Score = "Score";
    public const string YouWin = "YouWin";
    public const string Highscore = "Highscore";
    public const string Next = "Next";
    public const string GoToMap = "GoToMap";
    public const string NoMoves = "NoMoves";
    public const string PlayOn = "PlayOn";
    public const string NoPossibleCombinations = "NoPossibleCombinations";
    public const string Restart = "Restart";
    public const string WantAgain = "WantAgain";
    public const string Retry = "Retry";
    public const string Shuffling = "Shuffling";
    public const string NoPossibleMoves = "NoPossibleMoves";

    // loss tooltips: {0} = what is left, {1} = the Is/AreS-like ending for one or more
    public const string HaveNoPoppedBottles = "HaveNoPoppedBottles";
    /// <summary>
    /// A line is split only at its first '=', so a tooltip text may itself contain '=' and keeps it
    /// whole.
    /// </summary>
    public const string OnlyBottleLeft = "OnlyBottleLeft";
    public const string NoFoundBears = "NoFoundBears";
    public const string BearLeftFind = "BearLeftFind";
    public const string PulledJellyBears = "PulledJellyBears";
    public const string BearLeftPull = "BearLeftPull";
    public const string NoCollectedChocolate = "NoCollectedChocolate";
    public const string PieceLeftCollect = "PieceLeftCollect";
    /// <summary>
    /// OfChocolateIs pairs with ChocolateAre, HoneyBearIs with HoneyBearsAre, and OfGumIs with
    /// OfGumAre. These pairs follow no single naming pattern, so each value must match its file key
    /// exactly.
    /// </summary>
    public const string OfChocolateIs = "OfChocolateIs";
    public const string ChocolateAre = "ChocolateAre";
    public const string NoSavedHoneyBears = "NoSavedHoneyBears";
    public const string OnlyLeft = "OnlyLeft";
    public const string HoneyBearIs = "HoneyBearIs";
    public const string HoneyBearsAre = "HoneyBearsAre";
    public const string NoCollectedGum = "NoCollectedGum";
    public const string OfGumIs = "OfGumIs";
    public const string OfGumAre = "OfGumAre";
    public const string Is = "Is";
    public const string AreS = "AreS";

    // tutorials
    public const string Hint = "Hint";
    public const string EatAllChocolate = "EatAllChocolate";
    /// <summary>
    /// Values such as PullBearAdove are matched letter for letter. Changing one here without the
    /// same change in every language file makes its lookup return an empty string.
    /// </summary>
    public const string PullBearAdove = "PullBearAdove";
    public const string BreakIceInOrder = "BreakIceInOrder";
    public const string MakeJellyFish = "MakeJellyFish";
    public const string PopBottleInOrder = "PopBottleInOrder";

    // lives, coins, boosters
    public const string BuyLives = "BuyLives";
    public const string YouHaveNoLives = "YouHaveNoLives";
    public const string NextLifeIn = "NextLifeIn";
    public const string BuyNow = "BuyNow";
    /// <summary>
    /// AskFriends1 and AskFriends are two different keys with separate texts.
    /// </summary>
    public const string AskFriends1 = "AskFriends1";
    public const string BuyGold = "BuyGold";
    public const string PurchaseDisablesAds = "PurchaseDisablesAds";
    public const string PurchaseSuccessfulTY = "PurchaseSuccessfulTY";
    /// <summary>
    /// ErrorOccuredTryLater and ErrorOccurredFB spell the shared word differently, and each value
    /// must keep its own spelling to find its line.
    /// </summary>
    public const string ErrorOccuredTryLater = "ErrorOccuredTryLater";
    /// <summary>
    /// CoinsManager.TrySpend shows this text when coins are short and
    /// SocialAPIHelper.InternetIsAvailable is false.
    /// </summary>
    public const string YouNeedICToBuy = "YouNeedICToBuy";
    public const string BuyBooster = "BuyBooster";
    public const string PleaseWait = "PleaseWait";

    // friends and messages
    public const string Friends = "Friends";
    public const string AskFriends = "AskFriends";
    public const string ForLives = "ForLives";
    public const string Ask = "Ask";
    public const string Accept = "Accept";
    public const string InboxMessages = "InboxMessages";
    public const string SentYouLife = "SentYouLife";
    public const string AsksYouForLife = "AsksYouForLife";
    public const string RequestsSentSuccess = "RequestsSentSuccess";
    public const string RequestsAcceptSuccess = "RequestsAcceptSuccess";
    public const string ShareWithFriends = "ShareWithFriends";
    public const string NoFriendsTellAbout = "NoFriendsTellAbout";
    public const string ViaFB = "ViaFB";
    public const string CheckIC = "CheckIC";
    public const string CheckICTry = "CheckICTry";
    public const string YourFriend = "YourFriend";
    public const string Message = "Message";
    public const string Ok = "Ok";
    public const string NoThanks = "NoThanks";
    public const string NotNow = "NotNow";
    public const string Connect = "Connect";
    public const string ConnectToFB = "ConnectToFB";
    public const string OkTell = "OkTell";
    public const string TellAboutThisGame = "TellAboutThisGame";
    public const string FBPostOnWall = "FBPostOnWall";
    public const string ErrorOccurredFB = "ErrorOccurredFB";
    public const string PleaseTurnOption = "PleaseTurnOption";
    public const string Rate = "Rate";
    public const string IfYouLikeRate = "IfYouLikeRate";
    public const string Try = "Try";
    public const string IfYouLikeTry = "IfYouLikeTry";

    // BlackBerry Messenger
    public const string BBMError = "BBMError";
    public const string TemporaryError = "TemporaryError";
    public const string ProblemOccuredTryToFix = "ProblemOccuredTryToFix";
    public const string TurnToBBMToActiv = "TurnToBBMToActiv";
    public const string TroublesIC = "TroublesIC";
    public const string ToUseSocialBBM = "ToUseSocialBBM";
    public const string ReEnBBM = "ReEnBBM";
    /// <summary>
    /// As const fields, these values are copied into each compiled caller, so changing a value
    /// takes effect only once the code using it is rebuilt.
    /// </summary>
    public const string NeedToInstallPP = "NeedToInstallPP";
}
