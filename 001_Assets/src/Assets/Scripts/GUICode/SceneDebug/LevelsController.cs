/*
 * Keeps level progress in PlayerPrefs: the highest unlocked level, cached in a static field after
 * its first read, and stars and score for each level under keys built from the level number, such
 * as "Level_7_Stars". On a win it stores the result, unlocks the next level and may raise the
 * unlocked count. Awake registers the singleton and opens level 1, and Start fills the map scroll
 * view with 19 page items.
 */
using UnityEngine;

public class LevelsController : MonoBehaviour
{


    [SerializeField]
    private Sprite _orderLevelSprite;



    private const string CURRENT_LEVEL_KEY = "LastOpenedLevel";

   
    public const string LEVEL_KEY = "Level_";


    /// <summary>
    /// -1 means the value has not been read yet; the getter then loads it, or uses 1 when nothing
    /// is saved.
    /// </summary>
    private static int _lastOpenedLevel = -1;

    public static int LastOpenedLevel
    {
        get
        {
            if (_lastOpenedLevel != -1) return _lastOpenedLevel;

            _lastOpenedLevel = PlayerPrefs.GetInt(CURRENT_LEVEL_KEY, 1);
            return _lastOpenedLevel;
        }

        set
        {
            // The setter can only raise the value. It compares against the cached field, clamps to
            // 1..180, then saves.
            if (value <= _lastOpenedLevel) return;

            _lastOpenedLevel = Mathf.Clamp(value, 1, 180);
            PlayerPrefs.SetInt(CURRENT_LEVEL_KEY, _lastOpenedLevel);
            PPManager.Save();
        }
    }

    public const string STARS_KEY = "_Stars";

    private const string SCORE_KEY = "_Score";

    public static LevelsController Instance
    {
        get;
        private set;
    }

    private void Awake()
    {
        Instance = this;


        if (LastOpenedLevel < 0)
            LastOpenedLevel = 0;

        OpenLevel(1);
    }

    private void Start()
    {
        Init();
    }

    public void Init()
    {
        

        var mapPageScrollItem = new GameObject("ScrollItem", typeof(MapPageScrollItem)) { isStatic = true };
        // 19 matches the number of page prefabs that MapPagesData loads.
        GuiManager.Instance.GuiMapForm.MapScrollController.Populate(19, mapPageScrollItem);
    }


    public Sprite GetLevelSprite(int level)
    {
        return _orderLevelSprite;
    }



    public void OnVictory(int stars, int scores, int level)
    {
        GuiManager.Instance.GuiWinForm.AddRewardForVictory(level, stars);

        SetLevelData(level, stars, scores);

        // 180 is the same cap the LastOpenedLevel setter clamps to, so nothing past it gets
        // unlocked.
        if (level > 180) return;

        OpenLevel(level + 1);
        if (GameController.I.CurrentLevel == LastOpenedLevel)
            LastOpenedLevel++;
        
    }

    public void OpenLevel(int level)
    {
        if (!IsLevelOpened(level))
        {
            if (level > LastOpenedLevel) LastOpenedLevel = level;
            SetLevelData(level, 0, 0);
        }
    }

    public static void SetLevelData(int level, int stars, int score)
    {
        int lastScore = GetLevelScore(level);
        // A result is saved only if its score is at least the stored one. With 300 stored, a score
        // of 200 is dropped, while a tie replaces the stars.
        if (lastScore > score) return;
        PlayerPrefs.SetInt(LEVEL_KEY + level + STARS_KEY, stars);
        PlayerPrefs.SetInt(LEVEL_KEY + level + SCORE_KEY, score);
        PPManager.Save();
    }
    
    public static int GetStars(int level)
    {
        return PlayerPrefs.GetInt(LEVEL_KEY + level + STARS_KEY, 0);
    }

    public static int GetLevelScore(int level)
    {
        return PlayerPrefs.GetInt(LEVEL_KEY + level + SCORE_KEY, 0);
    }

    public static int GetLevelScoreForUser(int level)
    {
        // A stored 42 is shown as 420.
        return GetLevelScore(level)*10;
    }


    public static bool IsLevelOpened(int level)
    {
        return level <= LastOpenedLevel;
    }



}
