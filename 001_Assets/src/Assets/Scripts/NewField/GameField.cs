/*
 * the board controller, a single MonoBehaviour reached through I. CreateLevelPart builds the brick
 * layer, then the candy layer. Each frame Update first runs ProcessHits, which ages the queued
 * hits and applies the ones that are due to bricks and candies; removed candies score, fire their
 * own OnRemoved hits and may leave replacements. Update then runs HandleInput, which turns swipes
 * or two taps into TrySwitch and hands the pair to GameController. TryMakeMoves refills empty
 * cells by falls and spawns, and GetPossibleCombinations and Shuffle keep a move available.
 * HitQueue, the switch pair and the per-match touch sets are shared between these paths until
 * OnEndOfDestroyPhase resets them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Random = UnityEngine.Random;

/// <summary>
/// the board: the brick and candy layers of the current level part, the player's swipes (read from the engine's
/// input), the hit queue, the falls and spawns, possible moves and shuffle
/// </summary>
public class GameField : MonoBehaviour
{
    private static GameField _instance;

    public Transform BricksAndCandies;
    public Transform BrickPrefab;

    public CandyField CandyField { get; private set; }
    public BricksField BricksField { get; private set; }
    public readonly Selector Selector = new Selector();
    public readonly List<Hit> HitQueue = new List<Hit>();
    public readonly List<LogicCandy> WaitingCandiesQueue = new List<LogicCandy>();
    public List<Combination> PossibleCombinations = new List<Combination>();
    public readonly List<GamePosition> FishTargets = new List<GamePosition>();
    public bool IsSodaCrush;
    public bool IsMoving { get; set; }
    public bool IsShowingTutorial { get; set; }

    private readonly List<Candy> _dying = new List<Candy>();
    /// <summary>
    /// for each match, the cells it has already sent a neighbour-touch hit to; emptied by
    /// OnEndOfDestroyPhase and Clear.
    /// </summary>
    private readonly Dictionary<Match, HashSet<GamePosition>> _touched = new Dictionary<Match, HashSet<GamePosition>>();
    /// <summary>
    /// the two candies of the current switch, read by IsSwitchPair; Switch sets them,
    /// GetPossibleCombinations sets them for the time of its check, and OnEndOfDestroyPhase clears
    /// them.
    /// </summary>
    private Candy _switchA, _switchB;
    /// <summary>
    /// _pressed is the cell where the button went down on a switchable candy; _tapped is an earlier
    /// tap waiting for a tap on a neighbour.
    /// </summary>
    private GamePosition _pressed, _tapped;
    private bool _scoresChanged;
    // the first fall of a level part: the candies it brings make no match either
    private bool _initialFall;
    /// <summary>
    /// candies spawned while _initialFall is set; TryMakeMoves recolours them once the fall is
    /// done.
    /// </summary>
    private readonly List<Candy> _spawnedInFall = new List<Candy>();

    public static GameField I
    {
        get
        {
            if (_instance == null)
            {
                // AddComponent on an active new object runs its Awake at once, and that Awake
                // stores the new component in _instance again.
                _instance = FindObjectOfType<GameField>() ?? new GameObject("GameField").AddComponent<GameField>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
        _instance = this;
        if (BricksAndCandies == null)
        {
            BricksAndCandies = new GameObject("BricksAndCandies").transform;
            BricksAndCandies.SetParent(transform);
        }
        // an empty 0x0 candy layer exists before any level part, so queries on the candy layer
        // work; BricksField stays null until CreateLevelPart.
        CandyField = new CandyField();
        if (ParticleManager.Instance == null)
        {
            // the scene's effects manager; a bare one when the scene has none
            var go = new GameObject("ParticleManager");
            // the component is added while the object is inactive, so its Awake waits until the
            // material arrays are set; SetActive(true) then runs it.
            go.SetActive(false);
            var pm = go.AddComponent<ParticleManager>();
            pm.MatList = new Material[0];
            pm.LightningMaterials = new Material[0];
            go.SetActive(true);
        }
    }

    public GamePosition ViewStart
    {
        // one cell below and left of the camera's first cell; with MinX = MinY = 1 this is (0,0),
        // the border corner.
        get { return new GamePosition(CameraManager.MinX - 1, CameraManager.MinY - 1); }
    }

    public static Vector3 CalcWorldPosition(GamePosition pos, float z)
    {
        // positions are local to BricksAndCandies, so moving that holder moves the whole board.
        return I.BricksAndCandies.position + pos.ToVector3(z);
    }

    public static Vector2 CalcWorldPosition2(GamePosition pos)
    {
        return CalcWorldPosition(pos, 0f);
    }

    // the cell under a world point (the inverse of CalcWorldPosition)
    public static GamePosition CalcGamePosition(Vector3 world)
    {
        Vector3 local = world - I.BricksAndCandies.position;
        // rounding picks the nearest cell centre, so a point just over half a cell from a centre
        // belongs to the next cell.
        return new GamePosition(Mathf.RoundToInt(local.x / Defines.CellSize), Mathf.RoundToInt(local.y / Defines.CellSize));
    }

    #region building

    public void CreateLevelPart(LevelPart part)
    {
        // Clear destroys the old objects and empties every queue before the new part is built.
        Clear();
        BricksField = new BricksField(BricksAndCandies, GetBrickPrefab(), null);
        BricksField.Resize(part.Width, part.Height);
        BricksField.InitFactory();
        CandyField.Resize(part.Width, part.Height);
        // candies are made under BricksAndCandies, so the next Clear destroys them with the
        // bricks.
        CandyField.InitFactory(BricksAndCandies);
        // the camera range covers the whole part, so every playing cell is in view.
        CameraManager.MinX = CameraManager.MinY = 1;
        CameraManager.MaxX = part.Width;
        CameraManager.MaxY = part.Height;
        // bricks must exist first, because each candy cell is checked with CanContainCandy below.
        BricksField.PopulateGameTable(part.BrickMatrix, part.DirectionMatrix, part.SodaDirections);
        // the level's own candies first, then the random ones, each chosen so that the board holds no match
        var randomCells = new List<GamePosition>();
        for (int y = 1; y <= part.Height; y++)
        {
            for (int x = 1; x <= part.Width; x++)
            {
                var pos = new GamePosition(x, y);
                // CandyMatrix has no border and row 0 is the top row; with Height 9, the cell
                // (1,1) reads row 8, column 0.
                CandyInfo info = part.CandyMatrix[part.Height - y, x - 1];
                Brick brick = BricksField.GetBrick(pos);
                if (info == null || info.Type == ElementType.None || brick == null || !brick.CanContainCandy())
                {
                    continue;
                }
                // cells of Random type are filled only after every fixed candy is placed, so
                // AvoidMatch sees all the fixed neighbours.
                if (info.Type == ElementType.Random)
                {
                    randomCells.Add(pos);
                    continue;
                }
                if (info.Color == CandyColor.Random)
                {
                    // a fixed type with a random colour takes any level colour, and no match check
                    // is done for it.
                    info = new CandyInfo(info.Type, RandomLevelColor(CandyColor.None));
                }
                CandyField.CreateCandy(info, pos);
            }
        }
        foreach (GamePosition pos in randomCells)
        {
            Candy candy = CandyField.CreateCandy(GetSpawnCandy(pos), pos);
            // each random candy is checked against the candies placed before it, including earlier
            // random ones.
            AvoidMatch(candy);
        }
        // the first TryMakeMoves after building also keeps its spawned candies out of matches.
        _initialFall = true;
    }

    // recolours a new candy that makes a match with the candies around it
    private void AvoidMatch(Candy candy)
    {
        if (candy == null || candy.Color == CandyColor.None)
        {
            return;
        }
        List<CandyColor> colors = GameRules.I.LevelSettings.GetLevelColors(CandyColor.None);
        // the colour search starts at a random index and wraps; Mathf.Max keeps Range valid for an
        // empty list, and the loop then does not run.
        int start = Random.Range(0, Mathf.Max(1, colors.Count));
        // tries at most one pass over the colours: with four colours and start 2 it sets colours
        // 2, 3, 0, 1 in turn, stopping at the first with no match; if every colour matches, the
        // last one set stays.
        for (int i = 0; i < colors.Count && MatchManager.FindMatch(candy.Position, CandyField) != null; i++)
        {
            candy.LCandy.Info.Color = colors[(start + i) % colors.Count];
        }
        // the view is redrawn once, after the final colour is chosen.
        candy.UpdateView();
    }

    private Transform GetBrickPrefab()
    {
        // without an assigned prefab, a template brick is built under an inactive holder so that
        // the template itself never shows.
        if (BrickPrefab == null)
        {
            var holder = new GameObject("Templates");
            holder.transform.SetParent(transform);
            holder.SetActive(false);
            var go = new GameObject("Brick");
            go.transform.SetParent(holder.transform);
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<BoxCollider2D>().size = new Vector2(Defines.CellSize, Defines.CellSize);
            go.AddComponent<DisplayBrick>();
            BrickPrefab = go.transform;
        }
        return BrickPrefab;
    }

    public void ShowSpawners(bool show)
    {
        // spawners without a display object are skipped.
        foreach (Spawner spawner in GameRules.I.CurrentLevelPart.Spawners)
        {
            if (spawner.GameObject != null)
            {
                spawner.GameObject.SetActive(show);
            }
        }
    }

    public void HideSpawners()
    {
        ShowSpawners(false);
    }

    public void Clear()
    {
        MatchHint.Clear();
        // this also stops a Shuffle that is still running.
        StopAllCoroutines();
        if (BricksAndCandies != null)
        {
            // Destroy takes effect at the end of the frame, so the old objects remain in the
            // hierarchy until then.
            for (int i = BricksAndCandies.childCount - 1; i >= 0; i--)
            {
                Destroy(BricksAndCandies.GetChild(i).gameObject);
            }
        }
        // the new candy layer has no factory; CreateLevelPart gives it one with InitFactory.
        CandyField = new CandyField();
        BricksField = null;
        HitQueue.Clear();
        WaitingCandiesQueue.Clear();
        PossibleCombinations.Clear();
        FishTargets.Clear();
        _dying.Clear();
        _touched.Clear();
        Selector.Clear();
        // reset so that HandleInput accepts input again.
        Selector.IsBusy = false;
        _switchA = _switchB = null;
        _pressed = _tapped = null;
        IsSodaCrush = false;
        _initialFall = false;
        _spawnedInFall.Clear();
        WrappedFish.Clear();
    }

    #endregion

    #region queries

    public Candy GetCandy(GamePosition pos)
    {
        return CandyField != null ? CandyField.GetCandy(pos) : null;
    }

    public GameElement GetElement(GamePosition pos)
    {
        // the candy layer is asked first; an empty candy cell falls back to the brick layer's
        // element.
        return (GameElement)GetCandy(pos) ?? (BricksField != null ? BricksField.GetElement(pos) : null);
    }

    public bool IsPosInView(GamePosition pos)
    {
        // the view is the overlap of the camera range with the playing cells 1..Width x 1..Height,
        // so the border is never in view.
        return pos != null && CandyField != null
               && pos.x >= Mathf.Max(1, CameraManager.MinX) && pos.x <= Mathf.Min(CandyField.Width, CameraManager.MaxX)
               && pos.y >= Mathf.Max(1, CameraManager.MinY) && pos.y <= Mathf.Min(CandyField.Height, CameraManager.MaxY);
    }

    public IEnumerable<GamePosition> VisiblePositions
    {
        get
        {
            var result = new List<GamePosition>();
            if (CandyField == null)
            {
                return result;
            }
            // cells are listed row by row from the bottom, left to right, in a new list on every
            // read.
            for (int y = Mathf.Max(1, CameraManager.MinY); y <= Mathf.Min(CandyField.Height, CameraManager.MaxY); y++)
            {
                for (int x = Mathf.Max(1, CameraManager.MinX); x <= Mathf.Min(CandyField.Width, CameraManager.MaxX); x++)
                {
                    result.Add(new GamePosition(x, y));
                }
            }
            return result;
        }
    }

    /// <summary>
    /// the visible cells that fit, or null when none does
    /// </summary>
    public List<GamePosition> GetPositionsByCriteria(Predicate<GamePosition> criteria)
    {
        if (criteria == null)
        {
            return null;
        }
        List<GamePosition> result = VisiblePositions.Where(p => criteria(p)).ToList();
        // an empty result is returned as null, not as an empty list.
        return result.Count > 0 ? result : null;
    }

    public IEnumerable<Candy> PinkBears
    {
        get
        {
            // evaluated at once, so later board changes do not alter the returned list.
            return VisiblePositions.Select(GetCandy).Where(c => c != null && c.LCandy is JellyBear).ToList();
        }
    }

    public bool IsSwitchPair(Candy a, Candy b)
    {
        // the pair matches in either order.
        return a != null && b != null && (a == _switchA && b == _switchB || a == _switchB && b == _switchA);
    }

    // the candy can be switched by the player
    public bool CanSwitch(GamePosition pos)
    {
        Candy candy = GetCandy(pos);
        Brick brick = BricksField != null ? BricksField.GetBrick(pos) : null;
        // false also when there is no brick layer or no brick under the cell.
        return candy != null && brick != null && IsPosInView(pos) && !candy.IsDestroying && candy.LCandy.IsSwitchable
               && candy.LCandy.CanBeSelected() && brick.CheckFlag(BrickFlag.CanCandyBeSwitched);
    }

    // the brick under the cell lets its candy match (true off the board)
    public bool CanCandyMatchAt(GamePosition pos)
    {
        Brick brick = BricksField != null ? BricksField.GetBrick(pos) : null;
        // with no brick layer or no brick on the cell the answer is true.
        return brick == null || brick.CheckFlag(BrickFlag.CanCandyMatch);
    }

    public CandyColor GetRandomColorInView(CandyColor exclude = CandyColor.None)
    {
        // Distinct makes each colour on the board equally likely, however many candies carry it;
        // with no such candy the level's colours are used instead.
        List<CandyColor> colors = VisiblePositions.Select(GetCandy)
            .Where(c => c != null && c.CanBeMatched && c.Color != CandyColor.None && c.Color != exclude)
            .Select(c => c.Color).Distinct().ToList();
        return colors.Count > 0 ? colors[Random.Range(0, colors.Count)] : RandomLevelColor(exclude);
    }

    private CandyColor RandomLevelColor(CandyColor exclude)
    {
        List<CandyColor> colors = GameRules.I.LevelSettings.GetLevelColors(exclude);
        // when the level offers no colour besides the excluded one, LevelSettings picks one.
        return colors.Count > 0 ? colors[Random.Range(0, colors.Count)] : LevelSettings.GetRandomColor();
    }

    public bool IsAnythingMoving()
    {
        // a set IsMoving flag answers true alone; otherwise every candy in the matrix, border
        // included, is checked.
        if (IsMoving || CandyField == null)
        {
            return IsMoving;
        }
        foreach (GameElement element in CandyField.Matrix)
        {
            var candy = element as Candy;
            if (candy != null && candy.IsMoving)
            {
                return true;
            }
        }
        return false;
    }

    public bool IsAnythingDestroying()
    {
        // candies are added in RemoveCandy and dropped here once their destroy view has finished.
        _dying.RemoveAll(c => !c.IsDestroying);
        return _dying.Count > 0;
    }

    public bool IsHitQueueEmpty()
    {
        return HitQueue.Count == 0;
    }

    #endregion

    #region possible moves, switch, shuffle

    public List<Combination> GetPossibleCombinations()
    {
        var result = new List<Combination>();
        foreach (GamePosition pos in VisiblePositions)
        {
            // only right and up are tried, so each neighbouring pair is checked once.
            foreach (GamePosition dir in new[] { GamePosition.DirRight, GamePosition.DirUp })
            {
                GamePosition other = pos + dir;
                if (!CanSwitch(pos) || !CanSwitch(other))
                {
                    continue;
                }
                var switched = new SwitchedField(CandyField, pos, other);
                // the trial pair is stored so that IsSwitchPair, when called during matching,
                // treats these two as switched; both are cleared after the loop.
                _switchA = GetCandy(pos);
                _switchB = GetCandy(other);
                MatchManager.FillPossibleCombinations(pos, switched, result);
                MatchManager.FillPossibleCombinations(other, switched, result);
            }
        }
        _switchA = _switchB = null;
        // the result is also kept in PossibleCombinations for other callers.
        PossibleCombinations = result;
        return result;
    }

    public void Switch(GamePosition pos1, GamePosition pos2)
    {
        Candy c1 = GetCandy(pos1);
        Candy c2 = GetCandy(pos2);
        // both cells must hold candies (TrySwitch checks CanSwitch); the matrix is swapped at once
        // while the views take SwitchTime to move.
        Selector.Select(pos1, pos2);
        CandyField.SetElement(pos1, c2);
        CandyField.SetElement(pos2, c1);
        // these flags stay set until OnEndOfDestroyPhase.
        c1.WasSwitched = true;
        c2.WasSwitched = true;
        _switchA = c1;
        _switchB = c2;
        c2.Move(Movement.SwitchTime, pos1.ToVector3(-10));
        c1.Move(Movement.SwitchTime, pos2.ToVector3(-10));
    }

    public IEnumerator Shuffle()
    {
        // only cells that are switchable, matchable and allowed to shuffle take part; every other
        // candy keeps its cell.
        List<GamePosition> positions = VisiblePositions
            .Where(p => CanSwitch(p) && GetCandy(p).CanBeMatched && BricksField.CheckBrick(p, BrickFlag.CanCandyBeShuffled)).ToList();
        List<Candy> candies = positions.Select(GetCandy).ToList();
        // up to 100 tries; the first layout with no ready match and at least one possible move is
        // kept, and after 100 failures the last layout stays.
        for (int attempt = 0; attempt < 100; attempt++)
        {
            // Fisher–Yates: Random.Range with int bounds excludes the upper bound, so j runs over
            // 0..i.
            for (int i = candies.Count - 1; i > 0; i--)
            {
                int j = Random.Range(0, i + 1);
                Candy t = candies[i];
                candies[i] = candies[j];
                candies[j] = t;
            }
            for (int i = 0; i < positions.Count; i++)
            {
                CandyField.SetElement(positions[i], candies[i]);
            }
            // GetPossibleCombinations also refreshes PossibleCombinations for the layout that is
            // kept.
            if (!positions.Any(p => MatchManager.FindMatch(p, CandyField) != null) && GetPossibleCombinations().Count > 0)
            {
                break;
            }
        }
        foreach (Candy candy in candies)
        {
            // views move to their new cells over twice the switch time.
            candy.Move(Movement.SwitchTime * 2, candy.Position.ToVector3(-10));
        }
        // waits frame by frame until nothing moves, then ends the shuffle and starts the falling
        // phase.
        while (IsAnythingMoving())
        {
            yield return null;
        }
        GameController.I.Shuffling = false;
        GameController.I.StartFallingPhase();
    }

    #endregion

    #region hits

    public void AddHit(Hit hit)
    {
        if (hit == null || hit.Position == null)
        {
            return;
        }
        // a match touches each cell once: two of its candies beside the same cell queue one touch
        // hit, while another match may still touch that cell; hits with no match share the
        // Match.None key.
        if (hit.Type == HitType.TouchNeighbour || hit.Type == HitType.TouchNeighbourSpecial)
        {
            // a match touches each cell once
            Match key = hit.Match ?? Match.None;
            HashSet<GamePosition> touched;
            if (!_touched.TryGetValue(key, out touched))
            {
                _touched[key] = touched = new HashSet<GamePosition>();
            }
            if (!touched.Add(hit.Position))
            {
                return;
            }
        }
        // hits of other types are always queued, even when they repeat.
        HitQueue.Add(hit);
    }

    public void AddHit(List<Hit> hits)
    {
        foreach (Hit hit in hits)
        {
            AddHit(hit);
        }
    }

    private void Update()
    {
        // hits are handled before input in each frame.
        ProcessHits();
        HandleInput();
    }

    private void ProcessHits()
    {
        if (HitQueue.Count > 0)
        {
            foreach (Hit hit in HitQueue)
            {
                // every queued hit ages by the frame time, including hits added later that stay
                // queued.
                hit.Delay -= Time.deltaTime;
            }
            // applies due hits in queue order, not by smallest delay; hits added while applying
            // whose delay is already zero or less run in the same frame, and after 10000 hits the
            // rest wait for the next frame.
            for (int guard = 0; guard < 10000; guard++)
            {
                Hit due = HitQueue.FirstOrDefault(h => h.Delay <= 0f);
                if (due == null)
                {
                    break;
                }
                HitQueue.Remove(due);
                ApplyHit(due);
            }
        }
        // the score counter is refreshed at most once per frame, after all the hits.
        if (_scoresChanged && GuiManager.Instance != null)
        {
            _scoresChanged = false;
            GuiManager.Instance.UpdateScoresCounter(true);
        }
    }

    private void ApplyHit(Hit hit)
    {
        var fish = hit as HitFish;
        // a fish hit is applied in two steps: the first time it is marked, given the flight time
        // as delay, shown flying and requeued; the second time it goes on below as a hit on its
        // target.
        if (fish != null && !fish.IsBeingProcessed)
        {
            // the fish flies first, then hits
            fish.IsBeingProcessed = true;
            fish.Delay = Movement.FishFlightTime;
            PGOfish.PlaceIt(fish.FishStartPosition, fish.Position, Movement.FishFlightTime, fish.FishSprite);
            HitQueue.Add(fish);
            return;
        }
        GamePosition pos = hit.Position;
        // hits outside the view, or before any brick layer exists, are dropped.
        if (!IsPosInView(pos) || BricksField == null)
        {
            return;
        }
        // a fish hit of another type first turns a matchable target into a special:
        // SuperDoubleMatch3 stays SuperDoubleMatch3, SuperFishMatch4 gives a vertical stripe and
        // any other type gives a horizontal stripe.
        if (fish != null && hit.Type != HitType.Fish)
        {
            ElementType type = fish.FishInfo.Type == ElementType.SuperDoubleMatch3 ? ElementType.SuperDoubleMatch3
                : fish.FishInfo.Type == ElementType.SuperFishMatch4 ? ElementType.SuperMatch4V : ElementType.SuperMatch4H;
            if (GetCandy(pos) != null && GetCandy(pos).CanBeMatched)
            {
                ReplaceCandy(pos, new CandyInfo(type, fish.FishInfo.Color));
            }
        }
        Candy candy = GetCandy(pos);
        Brick brick = BricksField.GetBrick(pos);
        // a brick that covers its candy (cage, honey...) takes the hit instead of it
        bool locked = candy != null && brick != null && !brick.CheckFlag(BrickFlag.CanCandyBeHit);
        if (BricksField.CanBrickReceiveHits(pos))
        {
            BricksField.ApplyHit(hit);
        }
        // a locked or already dying candy is not hit; the replacement below applies only to an
        // empty cell whose brick can hold a candy.
        if (candy != null && !locked && !candy.IsDestroying)
        {
            ApplyHitToCandy(candy, hit);
        }
        else if (candy == null && hit.Replacement != null && brick != null && brick.CanContainCandy())
        {
            CandyField.CreateCandy(hit.Replacement, pos);
        }
    }

    private void ApplyHitToCandy(Candy candy, Hit hit)
    {
        hit.HitIsApplied(candy.LCandy);
        // decided before the hit is applied; only single-candy hits of a real match send touch
        // hits to the neighbours.
        bool matched = hit.Type == HitType.SingleCandyHit && hit.Match != null && hit.Match.Type != MatchType.None;
        // SimpleRemove skips the candy's own ApplyHit and OnRemoved, so a special removed this way
        // fires nothing.
        if (hit.Type == HitType.SimpleRemove)
        {
            RemoveCandy(candy, hit);
        }
        else if (candy.LCandy.ApplyHit(hit))
        {
            candy.LCandy.OnRemoved(hit);
            RemoveCandy(candy, hit);
        }
        else
        {
            // a candy that survives is redrawn, for example a wrapped candy that is now lit.
            candy.UpdateView();
        }
        if (matched)
        {
            // the neighbours are touched whether or not the hit candy was removed.
            HitsManager.AddTouchNeighborHits(this, hit, hit.Match, HitType.TouchNeighbour);
        }
    }

    private void RemoveCandy(Candy candy, Hit hit)
    {
        // copied before the cell is cleared, for the score and effect positions and the
        // replacement.
        GamePosition pos = new GamePosition(candy.Position);
        // the hit's reward, when set, replaces the candy's score; the shown score is ten times
        // larger, so a bomb worth 20 adds 20 to the turn and shows 200.
        int score = hit.Reward > 0 ? hit.Reward : candy.LCandy.Score;
        TurnEvents.ScoresCollected += score;
        ScoresManager.Instance.Queue.Enqueue(new ScoresManager.ScoreInfo(pos, score * 10, candy.Color));
        _scoresChanged = true;
        ParticleManager.ShowEffect(PartHitName.SingleHit, pos, 0.5f, candy.RGBcolor);
        candy.LCandy.DestroyElement();
        // the cell is cleared only if this candy is still on it, since OnRemoved may already have
        // put another candy there.
        if (CandyField.GetCandy(pos) == candy)
        {
            CandyField.SetElement(pos, null);
        }
        candy.DestroyView(hit.Destination);
        // kept here until its destroy view ends, so IsAnythingDestroying reports it.
        _dying.Add(candy);
        if (hit.Replacement != null)
        {
            // the replacement takes the freed cell at once.
            CandyField.CreateCandy(hit.Replacement, pos);
        }
    }

    /// <summary>
    /// puts a new candy in place of the one on the cell (which goes without a hit)
    /// </summary>
    public Candy ReplaceCandy(GamePosition pos, CandyInfo info)
    {
        // the old candy goes with no score, no effect and no OnRemoved, and it is not tracked in
        // _dying.
        Candy old = GetCandy(pos);
        if (old != null)
        {
            old.LCandy.DestroyElement();
            CandyField.SetElement(pos, null);
            old.DestroyView(null);
        }
        return CandyField.CreateCandy(info, pos);
    }

    public void OnEndOfDestroyPhase()
    {
        if (BricksField != null)
        {
            // the brick layer closes the phase first; then switch flags, selection, the switch
            // pair and the touch sets are reset for the next move.
            BricksField.OnEndOfDestroyPhase();
        }
        foreach (GameElement element in CandyField.Matrix)
        {
            var candy = element as Candy;
            if (candy != null)
            {
                candy.WasSwitched = false;
            }
        }
        Selector.Clear();
        _switchA = _switchB = null;
        _touched.Clear();
    }

    // sets off the special candies in view (soda crush and the end of the level)
    public bool TryTriggerSuperCandies()
    {
        // the first special gets one step of delay and each later one gets one more: three
        // specials go off at 1, 2 and 3 times Delay.SodaCrush.
        float delay = Delay.SodaCrush;
        bool any = false;
        foreach (GamePosition pos in VisiblePositions)
        {
            Candy candy = GetCandy(pos);
            if (candy != null && candy.IsSuperCandy && !candy.IsDestroying)
            {
                // Match.None keeps these hits out of any player match.
                AddHit(new Hit(HitType.SingleCandyHitSpecial, Match.None, pos, delay));
                delay += Delay.SodaCrush;
                any = true;
            }
        }
        return any;
    }

    // soda crush: each move left becomes a special candy that is set off, and is counted as used
    public void ApplySodaCrushBonuses()
    {
        IsSodaCrush = true;
        SoundManager.I.PlayOnSodaCrush();
        // collected once, so each regular cell becomes a special at most one time.
        List<GamePosition> regular = VisiblePositions.Where(p => CanSwitch(p) && !GetCandy(p).IsSuperCandy && GetCandy(p).CanBeMatched).ToList();
        ElementType[] kinds = { ElementType.SuperMatch4H, ElementType.SuperMatch4V, ElementType.SuperFish };
        // each remaining move is spent on one bonus and gives 30 points; when no regular candy is
        // left the moves are still spent and scored.
        while (GameRules.I.AreMovesAvailable())
        {
            GameRules.I.IncreaseMoves();
            TurnEvents.ScoresCollected += 30;
            if (regular.Count == 0)
            {
                continue;
            }
            int index = Random.Range(0, regular.Count);
            GamePosition pos = regular[index];
            regular.RemoveAt(index);
            // the candy keeps its colour and becomes a random one of the three specials.
            ReplaceCandy(pos, new CandyInfo(kinds[Random.Range(0, kinds.Length)], GetCandy(pos).Color));
        }
        _scoresChanged = true;
        GameController.I.StartFallingPhase();
    }

    // honey-bear levels: the honey left is taken before the next region or the end
    public bool TryRemoveAllHoney()
    {
        bool any = false;
        foreach (GamePosition pos in VisiblePositions)
        {
            Brick brick = BricksField.GetBrick(pos);
            // the hit is built first to ask the brick whether it would be affected; every honey
            // brick that would be gets the same delay.
            var hit = new Hit(HitType.SingleCandyHitSpecial, Match.None, pos, Delay.BetweenHits);
            if (brick != null && brick.ElementType == ElementType.HoneyBrick && brick.IsAffectedByHit(hit))
            {
                AddHit(hit);
                any = true;
            }
        }
        return any;
    }

    public void SetCollidersInView(bool enable)
    {
        foreach (GamePosition pos in VisiblePositions)
        {
            Candy candy = GetCandy(pos);
            // candies in their destroy view are left as they are.
            if (candy != null && candy.DCandy != null && !candy.IsDestroying)
            {
                candy.DCandy.GetComponent<BoxCollider2D>().enabled = enable;
            }
        }
    }

    public void OnBoosterSelected()
    {
        // a booster pick starts with no hint, no selection and no pending press or tap.
        MatchHint.Clear();
        Selector.Clear();
        _pressed = _tapped = null;
    }

    #endregion

    #region falls and spawns

    /// <summary>
    /// fills the empty cells: a candy comes from the cell it falls from (against the fall direction; in soda it floats),
    /// and the top cells of a column spawn new ones. True when anything moved.
    /// </summary>
    public bool TryMakeMoves()
    {
        if (CandyField == null || BricksField == null)
        {
            return false;
        }
        bool moved = false;
        // counts the candies spawned at each cell in this call, so every new one starts one cell
        // further out than the one before.
        var spawned = new Dictionary<GamePosition, int>();
        // whole-board passes from the bottom row up repeat until a pass changes nothing, capped at
        // Width*Height+1 passes.
        for (int pass = 0; pass < CandyField.Width * CandyField.Height + 1; pass++)
        {
            bool changed = false;
            for (int y = 1; y <= CandyField.Height; y++)
            {
                for (int x = 1; x <= CandyField.Width; x++)
                {
                    changed |= TryFill(new GamePosition(x, y), spawned);
                }
            }
            if (!changed)
            {
                break;
            }
            moved = true;
        }
        // done once, after the first fall of a level part: the candies it spawned are recoloured
        // out of matches.
        if (_initialFall)
        {
            _initialFall = false;
            foreach (Candy candy in _spawnedInFall)
            {
                AvoidMatch(candy);
            }
            _spawnedInFall.Clear();
        }
        return moved;
    }

    private bool TryFill(GamePosition pos, Dictionary<GamePosition, int> spawned)
    {
        Brick brick = BricksField.GetBrick(pos);
        // filled cells and cells whose brick cannot hold a candy are left alone.
        if (GetCandy(pos) != null || brick == null || !brick.CanContainCandy())
        {
            return false;
        }
        GamePosition source = BricksField.GetNextAvailablePosition(pos);
        // nothing above, or a cell-less brick that candies do not cross (a block hole): new candies come here
        if (source.Equals(GamePosition.Empty) || !BricksField.GetBrick(source).CanContainCandy())
        {
            // a BlocksSpawn brick keeps the cell empty.
            if (brick.CheckFlag(BrickFlag.BlocksSpawn))
            {
                return false;
            }
            int count;
            spawned.TryGetValue(pos, out count);
            spawned[pos] = count + 1;
            // new candies enter from the neighbour given by the brick layer, or from above when
            // there is none.
            GamePosition from = BricksField.GetNeighbor(pos);
            if (from.Equals(GamePosition.Empty))
            {
                from = pos + GamePosition.DirUp;
            }
            Candy candy = CandyField.CreateCandy(GetSpawnCandy(pos), pos);
            if (_initialFall)
            {
                _spawnedInFall.Add(candy);
            }
            // count is the number spawned here before this one: the third spawn in one call (count
            // 2) starts three cells away and takes three cells' fall time.
            candy.DCandy.transform.localPosition = (pos + (from - pos) * (count + 1)).ToVector3(-10);
            candy.Move(Movement.FallTimePerCell * (count + 1), pos.ToVector3(-10));
            return true;
        }
        Candy falling = GetCandy(source);
        Brick sourceBrick = BricksField.GetBrick(source);
        // the source candy must be able to move, and its brick must let candies fall and not stop
        // them.
        if (falling == null || sourceBrick == null || !falling.CanMove()
            || sourceBrick.CheckFlag(BrickFlag.StopCandyFalling) || !sourceBrick.CheckFlag(BrickFlag.CanCandyFall))
        {
            return false;
        }
        // the matrix changes at once; only the view moves over time.
        CandyField.SetElement(source, null);
        CandyField.SetElement(pos, falling);
        // measured from where the view is now, so a candy caught mid-fall keeps a matching speed:
        // a view 2.5 cells away takes 2.5 times FallTimePerCell, and at least one cell's time.
        float distance = (falling.DCandy.transform.localPosition - pos.ToVector3(-10)).magnitude / Defines.CellSize;
        falling.Move(Movement.FallTimePerCell * Mathf.Max(1f, distance), pos.ToVector3(-10));
        return true;
    }

    // a candy from the cell's spawn set, by the chances of appearing, within the spawn restrictions
    private CandyInfo GetSpawnCandy(GamePosition pos)
    {
        LevelPart part = GameRules.I.CurrentLevelPart;
        bool inSoda = SodaManager.I.IsInSoda(pos);
        // the cell's own spawn set, or the level's default set when the cell has none.
        CandyInfo[] set = part.GetSpawnSet(pos, inSoda) ?? GameRules.I.LevelSettings.SpawnSet;
        int[] chances = part.GetChancesOfAppearing(pos);
        Dictionary<CandyInfo, int> restrictions = inSoda ? part.SodaSpawnRestrictions : part.SpawnRestrictions;
        var allowed = new List<int>();
        for (int i = 0; i < set.Length; i++)
        {
            int limit;
            // an entry stays allowed unless it is restricted and the board already holds its limit
            // of equal candies.
            if (restrictions == null || !restrictions.TryGetValue(set[i], out limit) || CountCandies(set[i]) < limit)
            {
                allowed.Add(i);
            }
        }
        if (allowed.Count == 0)
        {
            // when every entry is restricted, the first entry is used anyway.
            allowed.Add(0);
        }
        // a uniform pick among the allowed entries, replaced below by a weighted one when the
        // chances line up with the set.
        int pick = allowed[Random.Range(0, allowed.Count)];
        if (chances != null && chances.Length == set.Length)
        {
            // with chances {5, 3, 2} all allowed, a roll of 0..4 picks entry 0, 5..7 entry 1 and
            // 8..9 entry 2; when every chance is 0 the roll never goes below zero and the uniform
            // pick stays.
            int total = allowed.Sum(i => chances[i]);
            int roll = Random.Range(0, Mathf.Max(1, total));
            foreach (int i in allowed)
            {
                roll -= chances[i];
                if (roll < 0)
                {
                    pick = i;
                    break;
                }
            }
        }
        CandyInfo info = set[pick];
        // a Random type spawns a regular candy and a Random colour takes a level colour.
        ElementType type = info.Type == ElementType.Random ? ElementType.Regular : info.Type;
        CandyColor color = info.Color == CandyColor.Random ? RandomLevelColor(CandyColor.None) : info.Color;
        return new CandyInfo(type, color);
    }

    private int CountCandies(CandyInfo info)
    {
        int count = 0;
        // counts over the whole matrix, border included.
        foreach (GameElement element in CandyField.Matrix)
        {
            var candy = element as Candy;
            if (candy != null && candy.Info.Equals(info))
            {
                count++;
            }
        }
        return count;
    }

    #endregion

    #region input

    // the player's finger: a swipe from a candy towards a neighbour switches them; so do two taps on neighbours
    private void HandleInput()
    {
        GameController gc = GameController.I;
        // input is taken only in the player state with nothing busy; _pressed is dropped so that a
        // press cannot carry over into a later turn.
        if (gc == null || gc.GameState != GameState.Player || Selector.IsBusy || IsShowingTutorial || CandyField == null)
        {
            _pressed = null;
            return;
        }
        Camera camera = Camera.main;
        if (camera == null)
        {
            return;
        }
        Vector3 world = camera.ScreenToWorldPoint(Input.mousePosition);
        // while a booster is selected, a press goes to the booster and not to a switch.
        if (Input.GetMouseButtonDown(0) && BoosterManager.SelectedBoosterIndex != -1)
        {
            // a selected booster takes the cell the player picks
            _pressed = _tapped = null;
            BoosterManager.TryUseSelectedBooster(CalcGamePosition(world));
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            GamePosition pos = CalcGamePosition(world);
            // a press counts only on a switchable candy.
            _pressed = CanSwitch(pos) ? pos : null;
        }
        if (_pressed != null && (Input.GetMouseButton(0) || Input.GetMouseButtonUp(0)))
        {
            // offset from the pressed cell's centre; once the longer axis reaches half a cell it
            // is a swipe: 0.6 cells right and 0.2 up picks DirRight, and equal offsets pick the
            // horizontal direction.
            Vector3 delta = world - CalcWorldPosition(_pressed, world.z);
            if (Mathf.Max(Mathf.Abs(delta.x), Mathf.Abs(delta.y)) >= Defines.CellSize * 0.5f)
            {
                GamePosition dir = Mathf.Abs(delta.x) >= Mathf.Abs(delta.y)
                    ? (delta.x > 0 ? GamePosition.DirRight : GamePosition.DirLeft)
                    : (delta.y > 0 ? GamePosition.DirUp : GamePosition.DirDown);
                GamePosition from = _pressed;
                // both are cleared so that the swipe's release is not also taken as a tap.
                _pressed = _tapped = null;
                TrySwitch(from, from + dir);
                return;
            }
        }
        if (Input.GetMouseButtonUp(0) && _pressed != null)
        {
            GamePosition pos = _pressed;
            _pressed = null;
            // a release without a swipe is a tap; a second tap one step from the first, as from
            // (3,4) to (3,5), switches them, while (4,5), two steps away, becomes the new first
            // tap.
            if (_tapped != null && Mathf.Abs(_tapped.x - pos.x) + Mathf.Abs(_tapped.y - pos.y) == 1)
            {
                GamePosition first = _tapped;
                _tapped = null;
                TrySwitch(first, pos);
            }
            else
            {
                _tapped = pos;
            }
        }
    }

    private void TrySwitch(GamePosition pos1, GamePosition pos2)
    {
        // both cells are checked again; a pair that fails is dropped without any response.
        if (!CanSwitch(pos1) || !CanSwitch(pos2))
        {
            return;
        }
        Selector.Select(pos1, pos2);
        // the selection shows the pair and GameController takes the move from here.
        GameController.I.OnPlayerSelectionFinished(pos1, pos2);
    }

    #endregion
}
