/*
 * Each Brick pairs a LogicBrick with its DisplayBrick and links the layers of one cell into a
 * chain through Follower and Parent. Setting Position or Follower passes the change down the
 * chain, so every layer shares one cell and one sprite place. UpdateSprite shows only the layer
 * without a Parent. Flags set here are kept apart from the layer's own and are ORed with them when
 * read. Hits, scoring and the end of a destroy phase go through to the logic layer.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// one brick layer of a cell: its rules (LBrick) and its sprite (DBrick). the layer below (Follower) is hidden
/// until this one is destroyed. flags set on the brick (spawn, blocked falling) add to the layer's own flags.
/// </summary>
public class Brick : GameElement
{
    private readonly DisplayBrick _dBrick;
    private readonly LogicBrick _lBrick;
    private Brick _follower;
    private GamePosition _position = GamePosition.Empty;
    /// <summary>
    /// bits set only through SetFlag on this wrapper; they never change LBrick.Flags.
    /// </summary>
    private int _flags;

    public BT BT;
    public Brick Parent;
    public GamePosition MoveDirection = GamePosition.DirDown;
    /// <summary>
    /// a zero vector means the cell has no soda direction of its own, so CurrentMoveDirection
    /// reverses MoveDirection instead.
    /// </summary>
    public GamePosition SodaMoveDirection = new GamePosition(0, 0);
    public bool InSoda;

    public Brick(DisplayBrick display, LogicBrick logic)
    {
        _dBrick = display;
        _lBrick = logic;
    }

    public DisplayBrick DBrick
    {
        get { return _dBrick; }
    }

    public LogicBrick LBrick
    {
        get { return _lBrick; }
    }

    public override ElementType ElementType
    {
        get { return _lBrick.ElementType; }
        // the type and colour always come from the logic layer, so assignments here are ignored.
        set { }
    }

    public override Color RGBcolor
    {
        get { return _lBrick.ToRGBcolor(); }
        set { }
    }

    public override GamePosition Position
    {
        get { return _position; }
        set
        {
            // the new position goes down the whole chain recursively; the sprite moves only for a
            // non-null, non-Empty value, so assigning Empty updates the logic but leaves the
            // sprite where it was.
            _position = value;
            _lBrick.Position = value;
            if (_follower != null)
            {
                _follower.Position = value;
            }
            if (_dBrick != null && value != null && !value.Equals(GamePosition.Empty))
            {
                _dBrick.SetPosition(value, _lBrick.Z);
            }
        }
    }

    public Brick Follower
    {
        get { return _follower; }
        set
        {
            // assigning null only unlinks; the old follower keeps its Parent. For a non-null
            // follower, Parent is set before UpdateSprite so its sprite starts hidden, and
            // OnFollowerSet lets the layer above adapt (a cage over a layer that can't hold candy
            // drops its candy flags).
            _follower = value;
            if (value != null)
            {
                value.Parent = this;
                value.Position = _position;
                _lBrick.OnFollowerSet(value.LBrick);
                value.UpdateSprite();
            }
        }
    }

    public bool Even
    {
        get { return _lBrick.Even; }
        set { _lBrick.Even = value; }
    }

    // in soda candies rise: against the fall direction unless the level gives the cell its own soda direction
    public GamePosition CurrentMoveDirection
    {
        get
        {
            if (!InSoda)
            {
                return MoveDirection;
            }
            // for example, a cell falling down that is in soda with a (0,0) soda direction moves
            // its candies up.
            return SodaMoveDirection.x == 0 && SodaMoveDirection.y == 0 ? MoveDirection * -1 : SodaMoveDirection;
        }
    }

    public bool CheckFlag(BrickFlag flag)
    {
        return (_flags & (int) flag) != 0 || _lBrick.CheckFlag(flag);
    }

    public void SetFlag(BrickFlag flag, bool value = true)
    {
        // clearing removes only this wrapper's bit; a flag the layer itself holds still reads true
        // in CheckFlag.
        _flags = value ? _flags | (int) flag : _flags & ~(int) flag;
    }

    public bool CanContainCandy()
    {
        return _lBrick.CanContainCandy();
    }

    public bool IsChocolate()
    {
        return _lBrick is ChocolateBrick;
    }

    public bool IsGum()
    {
        return _lBrick is GumBottom || _lBrick is GumTop;
    }

    public bool IsAffectedByHit(Hit hit)
    {
        return _lBrick.IsAffectedByHit(hit);
    }

    public void ApplyHit(Hit hit)
    {
        _lBrick.ApplyHit(hit);
    }

    public bool CanBeDestroyed()
    {
        return _lBrick.CanBeDestroyed();
    }

    // the reward counts to the score; its pop-up waits in ScoresManager for GuiManager.UpdateScoresCounter
    public void CollectScore(Hit hit)
    {
        TurnEvents.ScoresCollected += _lBrick.Reward;
        // the pop-up shows ten times the reward, e.g. 100 for the default reward of 10, or 500 for
        // a honey bear.
        var popup = new ScoresManager.ScoreInfo(new GamePosition(_position), _lBrick.Reward * 10, CandyColor.None);
        ScoresManager.Instance.Queue.Enqueue(popup);
    }

    public void OnEndOfDestroyPhase()
    {
        _lBrick.OnEndOfDestroyPhase();
    }

    public void UpdateSprite()
    {
        if (_dBrick == null)
        {
            return;
        }
        _dBrick.SetSprite(_lBrick.IconName);
        // a layer with a Parent stays hidden; the call recurses down, so a whole chain is
        // refreshed from its top.
        _dBrick.gameObject.SetActive(Parent == null);
        if (_follower != null)
        {
            _follower.UpdateSprite();
        }
    }

    // this layer is gone: count it, show the layer below
    public void DestroyElement()
    {
        _lBrick.DestroyElement();
        if (_follower != null)
        {
            // with Parent cleared the follower becomes the top layer; its sprite appears the next
            // time UpdateSprite runs on it.
            _follower.Parent = null;
        }
        RemoveDisplay();
    }

    public override void Clear()
    {
        // removes the sprites of the whole chain without calling the logic DestroyElement, so no
        // goal counter changes.
        RemoveDisplay();
        if (_follower != null)
        {
            _follower.Clear();
        }
    }

    public void OnGumTopSpawn()
    {
        if (_dBrick != null)
        {
            // the sprite grows from nothing to full size in 0.3 s.
            _dBrick.transform.localScale = Vector3.zero;
            _dBrick.transform.DOScale(Vector3.one, 0.3f);
        }
    }

    public void OnGumBottomSpawn(Dir from)
    {
        if (_dBrick != null && from != Dir.None)
        {
            var target = _position.ToVector3(_lBrick.Z);
            // the sprite starts one cell off, at its position minus the direction of from, and
            // slides into its cell in 0.3 s; Dir.None skips the animation.
            _dBrick.transform.localPosition = (_position - GamePosition.GetDirection(from)).ToVector3(_lBrick.Z);
            _dBrick.transform.DOLocalMove(target, 0.3f);
        }
    }

    private void RemoveDisplay()
    {
        if (_dBrick != null)
        {
            Object.Destroy(_dBrick.gameObject);
        }
    }
}
