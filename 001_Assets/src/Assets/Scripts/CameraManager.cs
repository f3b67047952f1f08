/*
 * Keeps the board's view as static bounds (MinX..MaxY) and moves the board camera to fit them.
 * Callers first set the bounds with SetView or SetRegionView, then run MoveCamera, which reads
 * them. CreateNewLevelPart builds a part, sets it beside the part left behind, frames it and, for
 * parts after the first, starts the falling phase. MoveToNextLevelRegion and MoveCameraToBear set
 * a new view and go through MoveAndFall, which also ends in the falling phase. The game state is
 * CameraMovement while the camera moves.
 */
using System.Collections;
using DG.Tweening;
using UnityEngine;

/// <summary>
/// what part of the board is in view (the level part, or its current region) and the camera over it;
/// builds level parts and moves between parts and regions (the game state is CameraMovement meanwhile)
/// </summary>
public class CameraManager : MonoBehaviour
{
    private const float MoveTime = 0.5f;
    /// <summary>
    /// the most rows shown when a part taller than the view is scrolled.
    /// </summary>
    private const int ViewRows = 9;

    private static CameraManager _instance;

    public static int MinX, MinY, MaxX, MaxY;
    /// <summary>
    /// the value before any view is set; Reset restores it.
    /// </summary>
    public static GamePosition CurrentBottomLeft = new GamePosition(-1000, -1000);

    public static CameraManager Instance
    {
        get
        {
            if (_instance == null)
            {
                // found in the scene or made on a new object; Awake of a scene instance replaces
                // it.
                _instance = FindObjectOfType<CameraManager>() ?? new GameObject("CameraManager").AddComponent<CameraManager>();
            }
            return _instance;
        }
    }

    private void Awake()
    {
        _instance = this;
    }

    public IEnumerator CreateNewLevelPart(bool isFirst, LevelPart levelPart, bool showSpawners)
    {
        GameController.I.GameState = GameState.CameraMovement;
        GameRules rules = GameRules.I;
        Transform board = GameField.I.BricksAndCandies;
        GameObject previous = null;
        if (!isFirst)
        {
            // the part left stays in place while the camera moves to the next one, set beside it (InitialPos)
            previous = new GameObject("PreviousLevelPart");
            previous.transform.SetParent(board.parent);
            previous.transform.position = board.position;
            // goes backwards because each SetParent takes a child off the board and shifts the
            // indices after it.
            for (int i = board.childCount - 1; i >= 0; i--)
            {
                board.GetChild(i).SetParent(previous.transform);
            }
            // the new part's centre lands at the old centre plus the offset from
            // LevelParts.GetRealPosition, since HalfSize of the new part is taken off the board
            // origin.
            Vector3 oldCenter = board.position + HalfSize(rules.CurrentLevelPart);
            board.position = oldCenter + LevelParts.GetRealPosition(levelPart.InitialPos, levelPart.Width, levelPart.Height)
                             - HalfSize(levelPart);
        }
        rules.CurrentLevelPart = levelPart;
        rules.CurrentLevelRegion = levelPart.LevelRegions.Count > 0 ? levelPart.LevelRegions[0] : null;
        GameField.I.CreateLevelPart(levelPart);
        var bears = levelPart.PartVCondition as FindBearsCondition;
        if (bears != null)
        {
            bears.PlaceBears(GameField.I.BricksAndCandies);
        }
        if (rules.CurrentLevelRegion != null && levelPart.LevelRegions.Count > 1)
        {
            // the regions are shown by StartLevelRegionsViewing: start from the whole part's top
            SetView(1, Mathf.Max(1, levelPart.Height - ViewRows + 1), levelPart.Width, levelPart.Height);
        }
        else
        {
            SetRegionView(rules.CurrentLevelRegion);
        }
        GameField.I.ShowSpawners(showSpawners);
        // the first part snaps into place with no tween.
        yield return MoveCamera(isFirst ? 0f : MoveTime);
        if (previous != null)
        {
            Destroy(previous);
        }
        // set back to Wait only if nothing else changed the state during the move.
        if (GameController.I.GameState == GameState.CameraMovement)
        {
            GameController.I.GameState = GameState.Wait;
        }
        if (!isFirst)
        {
            GameController.I.StartFallingPhase();
        }
    }

    // from the board's origin (cell 0,0) to the middle of the part
    private static Vector3 HalfSize(LevelPart part)
    {
        // e.g. a part 9 cells wide gives (9 + 1) * CellSize * 0.5, five cells to the middle.
        return new Vector3((part.Width + 1) * Defines.CellSize * 0.5f, (part.Height + 1) * Defines.CellSize * 0.5f, 0f);
    }

    public IEnumerator StartLevelPartsViewing()
    {
        yield return CreateNewLevelPart(true, GameRules.I.LevelSettings.LevelParts[0], true);
    }

    public IEnumerator StartLevelRegionsViewing()
    {
        GameController.I.GameState = GameState.CameraMovement;
        // the view changes only after a pause of MoveTime.
        yield return new WaitForSeconds(MoveTime);
        SetRegionView(GameRules.I.CurrentLevelRegion);
        yield return MoveCamera(MoveTime);
        GameController.I.GameState = GameState.Wait;
    }

    public void MoveToNextLevelRegion()
    {
        var regions = GameRules.I.CurrentLevelPart.LevelRegions;
        // a region not in the list gives IndexOf -1, so the index becomes 0 and the first region
        // is shown.
        int index = regions.IndexOf(GameRules.I.CurrentLevelRegion) + 1;
        if (index >= regions.Count)
        {
            // past the last region the camera stays put and falling starts at once.
            GameController.I.StartFallingPhase();
            return;
        }
        GameRules.I.CurrentLevelRegion = regions[index];
        SetRegionView(regions[index]);
        StartCoroutine(MoveAndFall());
    }

    // keeps the top jelly bear in view on a part taller than the view
    public void MoveCameraToBear()
    {
        GamePosition bear = GetTopBearPos();
        LevelPart part = GameRules.I.CurrentLevelPart;
        // nothing to do when there is no bear, the part fits in the view, the bear is below the
        // view's top two rows, or the view already reaches the part's top.
        if (bear == null || part.Height <= ViewRows || bear.y < MaxY - 1 || MaxY >= part.Height)
        {
            return;
        }
        // e.g. a part 20 tall with the bear on row 12 gives min(12, 12 - 4) = 8, so rows 8..16 are
        // shown.
        int minY = Mathf.Min(part.Height - ViewRows + 1, bear.y - ViewRows / 2);
        SetView(MinX, minY, MaxX, minY + ViewRows - 1);
        StartCoroutine(MoveAndFall());
    }

    private IEnumerator MoveAndFall()
    {
        GameController.I.GameState = GameState.CameraMovement;
        yield return MoveCamera(MoveTime);
        GameController.I.StartFallingPhase();
    }

    public GamePosition GetTopBearPos()
    {
        GamePosition top = null;
        foreach (Candy bear in GameField.I.PinkBears)
        {
            // the highest bear wins, ties keep the first; null when there are none.
            if (top == null || bear.Position.y > top.y)
            {
                top = bear.Position;
            }
        }
        return top;
    }

    public void Reset()
    {
        StopAllCoroutines();
        CurrentBottomLeft = new GamePosition(-1000, -1000);
    }

    private void SetRegionView(LevelRegion region)
    {
        LevelPart part = GameRules.I.CurrentLevelPart;
        if (region == null)
        {
            SetView(1, 1, part.Width, part.Height);
        }
        else
        {
            // the bottom-left is kept at least 1 and the top at most the part's height; the right
            // edge is always the part's width, not the region's.
            SetView(Mathf.Max(1, region.BottomLeftPosition.x), Mathf.Max(1, region.BottomLeftPosition.y), part.Width,
                Mathf.Min(part.Height, region.BottomLeftPosition.y + region.Height - 1));
        }
    }

    private static void SetView(int minX, int minY, int maxX, int maxY)
    {
        MinX = minX;
        MinY = minY;
        MaxX = maxX;
        MaxY = maxY;
        CurrentBottomLeft = new GamePosition(minX, minY);
    }

    public static Camera BoardCamera
    {
        get
        {
            Camera camera = Camera.main;
            if (camera == null)
            {
                // with no main camera a new one is made and tagged, so Camera.main finds it next
                // time.
                var go = new GameObject("Main Camera") { tag = "MainCamera" };
                camera = go.AddComponent<Camera>();
            }
            return camera;
        }
    }

    // centres the board camera on the view and fits the view in it
    private IEnumerator MoveCamera(float time)
    {
        Camera camera = BoardCamera;
        Vector3 center = (GameField.CalcWorldPosition(new GamePosition(MinX, MinY), 0f)
                          + GameField.CalcWorldPosition(new GamePosition(MaxX, MaxY), 0f)) * 0.5f;
        Vector3 target = new Vector3(center.x, center.y, camera.transform.position.z);
        // orthographicSize is half the view height: 9 rows give (9 - 1 + 2) * 0.5 = 5 cells, half
        // a cell of margin above and below; the width is scaled by the screen aspect and the
        // larger half size is kept so both fit.
        float rows = (MaxY - MinY + 2) * Defines.CellSize * 0.5f;
        float columns = (MaxX - MinX + 2) * Defines.CellSize * 0.5f * Screen.height / Screen.width;
        camera.orthographicSize = Mathf.Max(rows, columns);
        GameField.I.IsMoving = true;
        if (time > 0f)
        {
            yield return camera.transform.DOMove(target, time).WaitForCompletion();
        }
        // set exactly after the tween, and at once when time is zero.
        camera.transform.position = target;
        GameField.I.IsMoving = false;
    }
}
