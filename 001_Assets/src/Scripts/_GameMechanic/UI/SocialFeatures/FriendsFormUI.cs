/*
 * Shows a leaderboard of friends' high scores for the current level, with the local player's own
 * score placed among them by rank. FList lets row widgets be reached by index or by the number in
 * a child's name, and it creates rows as they are needed. The child-init table fills each row's
 * name, image and score widgets as children are found. OnShow ranks the scores and writes each row
 * through SetFriend, which passes avatar ids to UpdateImage. UpdateImage finds a URL and starts
 * the LoadImage coroutine on the static Instance; all forms share a static texture cache and a
 * list of ids still loading.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;


/// <summary>
/// A list whose indexers never fail for a too-large index: reading grows the list with new items up
/// to that index, so rows can be filled in any order.
/// </summary>
public class FList<T>:List<T> where T:new()
{
    public new T this[int index]
    {
        get
        {
            // Example: with Count 1 and index 3, items are added at 1, 2 and 3, then item 3 is
            // returned.
            if (index >= Count)
            {
                for (var i = Count; i <= index; i++)
                {
                    Add(NewInstance());
                }
            }
            else if (base[index] == null)
            {
                base[index] = NewInstance();
            }
            return base[index];
        }
        set
        {
            // Reading through this class's own indexer first grows the list to cover index, so the
            // base setter below never throws for an index past the end.
            base[index] = this[index];
            base[index] = value;
        }
    }

    public T this[string name]
    {
        get
        {
            // A positive number from the name becomes a zero-based index, so 2 gives 1; null, zero
            // or a negative number all map to slot 0.
            var id = FrameUI.GetNum(name);
            var ind = id != null && id > 0 ? id.Value - 1 : 0;
            if (this[ind]==null)
            {
                Debug.Log(name);
            }
            return this[ind];
        }
        set
        {
            var id = FrameUI.GetNum(name);
            var ind = id!=null && id>0 ? id.Value-1 : 0;
            this[ind] = value;
        }
    }

    T NewInstance()
    {
        // GameObject and Component slots get null instead of a constructed object, so for those
        // types the null check in the indexer leaves the slot empty.
        return typeof(T) == typeof(GameObject) || typeof(T) == typeof(Component) ? (T) (object) null : new T();
    }
}


public abstract class FriendsFormUI : FormUI
{

    /// <summary>
    /// Downloaded avatars keyed by social id, shared by every form; LoadImage adds a texture only
    /// after a successful download.
    /// </summary>
    public static readonly Dictionary<string, Texture2D> FriendsTexture = new Dictionary<string, Texture2D>();
    /// <summary>
    /// Ids whose download coroutine is still running; UpdateImage skips any id listed here, so one
    /// id is never fetched twice at the same time.
    /// </summary>
    private static List<string> _textureIsLoading = new List<string>();

    protected FriendsFormUI()
    {
        // Created here so that F exists before any child-init action writes into it.
        F = new FList<FriendItemUI>();
    }

    protected readonly FList<FriendItemUI> F;
    protected GameObject FriendsPanel;

    /// <summary>
    /// Animator states played in order when showing, each with the parameters set on entering it;
    /// HideAnimationStates walks the same states in reverse order.
    /// </summary>
    protected override List<AnimationStateItem> ShowAnimationStates
    {
        get
        {
            var animStates = new List<AnimationStateItem>
            {
                new AnimationStateItem
                {
                    Name = PrefIdleOutName,
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"isHidden", true},
                            {"isMoving", true}
                        }
                },
                new AnimationStateItem
                {
                    Name = PrefReadyOutName,
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"isHidden", false}
                        }
                },
                new AnimationStateItem
                {
                    Name=PrefReadyInName,
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"isMoving", false},
                            {"ChangeState", true}
                        }
                },
                new AnimationStateItem
                {
                    Name = PrefIdleInName,
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"ChangeState", false}
                        }
                },
                new AnimationStateItem
                {
                    Name = "Friends"
                }
            };
            return animStates;
        }
    }

    protected override List<AnimationStateItem> HideAnimationStates
    {
        get
        {
            var animStates = new List<AnimationStateItem>
            {
                new AnimationStateItem
                {
                    Name="Friends",
                    Parameters =
                        new Dictionary<string, object>
                        {

                            {"ChangeState",false},
                            {"isMoving", true},

                        }
                },
                new AnimationStateItem
                {
                    Name = PrefIdleInName,
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"isHidden", false}
                        }
                },
                new AnimationStateItem
                {
                    Name=PrefReadyInName,
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"isHidden", true},
                        }
                },
                new AnimationStateItem
                {
                    Name = PrefReadyOutName,
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"isMoving", false},
                        }
                },
                new AnimationStateItem
                {
                    Name = PrefIdleOutName,
                }
            };
            return animStates;
        }
    }

    /// <summary>
    /// The Friends parameter is flipped from its value at the moment this property is read, so each
    /// state change needs a freshly built list.
    /// </summary>
    private List<AnimationStateItem> ChangeStates
    {
        get
        {
            var animStates = new List<AnimationStateItem>
            {
                new AnimationStateItem
                {
                    Name = "Friends",
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"ChangeState", true},
                        }
                },
                new AnimationStateItem
                {
                    Name = PrefIdleInName,
                    Parameters =
                        new Dictionary<string, object>
                        {
                            {"Friends", !FormAnimator.GetBool("Friends")},
                            {"ChangeState", false}
                        }
                },
                new AnimationStateItem
                {
                    Name = "Friends"
                }
            };
            return animStates;
        }
    }

    private readonly string[] _childrenNames =
    {
        "FriendsPanel",
        "FriendName[3]",
        "FriendImage[3]",
        "FriendScore[3]"
    };



    protected override string[] ChildrenNames
    {
        get
        {
            return _childrenNames;
        }
    }

    /// <summary>
    /// Keys are the child names without the bracket suffix. The name, image and score actions pass
    /// the full child name to F, whose string indexer picks the row from the number in that name
    /// and creates the row if it is missing.
    /// </summary>
    private readonly Dictionary<string, FrameAction<FriendsFormUI>> _childrenEventInitDict =
        new Dictionary<string, FrameAction<FriendsFormUI>>
        {
            {
                "FriendsPanel",
                (form, child) =>
                {
                    form.FriendsPanel = child;
                }
            },
            {
                "FriendName",
                (form, child) =>
                {
                    form.F[child.name].Name = child.GetComponentInChildren<Text>();
                }
            },
            {
                "FriendImage",
                (form, child) =>
                {
                    form.F[child.name].Image = child.GetComponentInChildren<Image>();
                }
            },
            {
                "FriendScore",
                (form, child) =>
                {
                    form.F[child.name].Score = child.GetComponentInChildren<Text>();
                }
            }
        };

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get
        {
            return _childrenEventInitDict.ConvertFDType();
        }
    }

    private static FriendsFormUI Instance { get; set; }

    void Awake()
    {
        // Only the first form to wake becomes Instance. UpdateImage runs its coroutines on it, so
        // a form must have woken before any image loads.
        if (Instance == null) Instance = this;
    }

    public override void OnShow()
    {
        try
        {
            var highScoreLevelIndex = GameController.I.CurrentLevel;
            var highScoreList = SyncScoresManager.I.GetLevelHighScore(highScoreLevelIndex);
            var realScores = new List<HighScore>();

            if (highScoreList != null)
            {
                // Zero scores are dropped, so realScores.Count is the number of friends with a
                // real score on this level.
                realScores = highScoreList.Where(e => e.Score > 0).ToList();
            }

            var currentPlayerScore = LevelsController.GetLevelScore(highScoreLevelIndex);
            // Set to -1 once the player's row is written, so each later row shows the friend entry
            // one place earlier and no friend is skipped.
            var offset = 0;

            for (var row = 0; row < F.Count; row++)
            {
                if (currentPlayerScore > 0 && offset == 0)
                {
                    // The player takes this row when the friends have run out, when the player's
                    // score beats this row's score, or on a tie decided by a coin flip. Example:
                    // friend scores 500 and 300, player 400, three rows: row 0 shows 500, row 1
                    // shows the player, row 2 shows the 300 entry through offset -1.
                    if (row >= realScores.Count || currentPlayerScore > highScoreList[row].Score ||
                        currentPlayerScore == highScoreList[row].Score && UnityEngine.Random.value > 0.5f)
                    {
                        // Stored scores are shown multiplied by ten, so 400 is displayed as 4000.
                        SetFriend(row,
                            SocialFeaturesHelper.SelfSocilaData.Name,
                            FriendColor.Self,
                            (currentPlayerScore * 10).ToString(),
                            FriendColor.Self,
                            true,
                            SocialFeaturesHelper.SocialUserId
                        );
                        offset = -1;
                        continue;
                    }
                }

                var index = row + offset;

                if (index < realScores.Count)
                {
                    SetFriend(row,
                        SocialFeaturesHelper.GetFriendsName(highScoreList[index].SocialId),
                        FriendColor.Friend,
                        (highScoreList[index].Score * 10).ToString(),
                        FriendColor.Friend,
                        true,
                        highScoreList[index].SocialId
                    );
                }
                else
                {
                    // Rows past the last score are blanked: empty text, default colour and a
                    // hidden image.
                    SetFriend(row);
                }
            }
        }
        catch (Exception ex)
        {
            // A failure keeps the rows written so far and is only logged.
            Debug.Log(ex.ToString());
        }
    }

    /// <summary>
    /// The default arguments blank a row: empty texts, Color() (fully transparent black) and a
    /// hidden image. Avatar loading starts only when an id is given.
    /// </summary>
    void SetFriend(
        int index,
        string name1 = "",
        Color nameColor = new Color(),
        string score = "",
        Color scoreColor = new Color(),
        bool imgActive = false,
        string id = null)
    {
        F[index].Name.text = name1;
        F[index].Name.color = nameColor;

        F[index].Image.gameObject.SetActive(imgActive);

        F[index].Score.text = score;
        F[index].Score.color = scoreColor;
        if (id == null)
            return;
        UpdateImage(id, F[index].Image);
    }

    /// <summary>
    /// Picks the avatar URL: the local player's comes from their own social data, anyone else's
    /// from the friends list by ID. An empty friends list or an unknown id is logged, and nothing
    /// loads.
    /// </summary>
    public static void UpdateImage(string id, Image image)
    {
        string uri;

        if (id == SocialFeaturesHelper.SocialUserId)
        {
            uri = SocialFeaturesHelper.SelfSocilaData.ImageUrl;
        }
        else
        {
            var friends = SocialFeaturesHelper.GetFriends();
            if (friends.Count != 0)
            {
                var friend = friends.Find(c => c.ID == id);
                if (friend != null)
                {
                    uri = friend.ImageUrl;
                }
                else
                {
                    Debug.Log("id not found");
                    return;
                }
            }
            else
            {
                Debug.Log("No friends");
                return;
            }
        }
        // A request for an id that is already loading returns with no effect, so this image is not
        // set by the download already running.
        if (!_textureIsLoading.Contains(id))
        {
            _textureIsLoading.Add(id);
            Instance.StartCoroutine(Instance.LoadImage(id, image, uri));
        }
    }

    /// <summary>
    /// Runs as a coroutine on Instance. A cached texture is applied at once; an empty URL gives a
    /// blank sprite; otherwise the texture is downloaded, applied and cached, or the error is
    /// logged. In every case the id leaves the loading list, so a failed id can be requested again.
    /// </summary>
    private IEnumerator LoadImage(string id, Image img, string url)
    {
        if (FriendsTexture.ContainsKey(id))
            ApplyTexture(img, FriendsTexture[id]);
        else
        {

            if (url == string.Empty){
                img.sprite = new Sprite();
            }
            else
            {
                using (var www = new WWW(url))
                {
                    // Suspends the coroutine until the request finishes.
                    yield return www;
                    if (www.error == null)
                    {
                        ApplyTexture(img, www.texture);
                        FriendsTexture.Add(id, www.texture);
                    }
                    else
                    {
                        Debug.Log("LoadImage(id=" + id + "):  error: " + www.error);
                    }
                }
            }
        }
        _textureIsLoading.Remove(id);
    }

    private void ApplyTexture(Image img, Texture2D texture)
    {
        try
        {
            // The sprite covers the whole texture, with its pivot at the centre.
            img.sprite = Sprite.Create(
                texture,
                new Rect(0, 0, texture.width, texture.height),
                new Vector2(0.5f, 0.5f)
            );
        }
        catch (Exception ex)
        {
            // Falls back to an empty sprite, so the image still gets a sprite when creation
            // throws.
            img.sprite = new Sprite();
            Debug.Log(ex.ToString());
        }
    }

    protected override void OnShowAnimationFinish()
    {
        base.OnShowAnimationFinish();

        // When GameLogicCameraSetter.Is1x1 is set, the panel moves to y 45 while its x and z stay
        // as laid out.
        if (GameLogicCameraSetter.Is1x1)
        {
            var friendsPanelRectTransform = FriendsPanel.GetComponent<RectTransform>();

            var v = friendsPanelRectTransform.anchoredPosition3D;
            friendsPanelRectTransform.anchoredPosition3D=new Vector3(v.x, 45f, v.z);
            
        }
    }
}
