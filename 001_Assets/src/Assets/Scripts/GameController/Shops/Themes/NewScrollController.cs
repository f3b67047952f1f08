/*
 * Scrolls a vertical column of level items with pointer drags and a short eased fling. Populate
 * calls Init, which must run first, then builds the items and indexes level buttons by tag. Redraw
 * places friend markers on those buttons. The drag handlers move this transform between _topLimit
 * (the lowest allowed y) and _botLimit (the highest). OnEndDrag and ShiftTo hand motion to the
 * Move coroutine, which runs a DOTween move. Colliders stay disabled while anything moves, and
 * _enabled gates all pointer input.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.EventSystems;

public class NewScrollController : MonoBehaviour,  IPointerDownHandler, IPointerUpHandler, IDragHandler, IBeginDragHandler,IEndDragHandler
{
    /// <summary>
    /// Spacing in local units between consecutive items along the scroll direction.
    /// </summary>
    public const float ItemHeight = 70;
    /// <summary>
    /// CorrectSpeed caps speed magnitude at MaxSpeed. Fling time is |speed| / Deceleration, clamped
    /// to MinTime..MaxTime: a speed of 200 gives 0.5 s and a distance of 100.
    /// </summary>
    const float MaxSpeed = 200;
    const float MinSpeed = 0;
    const float MaxTime = 5;
    const float MinTime = 0.2f;
    const float Deceleration = 400;

    ScrollItem[] _items;
    /// <summary>
    /// Built from a Vector2, so z is 0. Populate normalizes it before laying out items.
    /// </summary>
    Vector3 _scrollDirection = new Vector2(0, 1);
    /// <summary>
    /// Both limits are overwritten by Init. Valid y lies between _topLimit (lower value) and
    /// _botLimit (higher value).
    /// </summary>
    [SerializeField]
    float _botLimit;

    [SerializeField]
    float _topLimit;

    /// <summary>
    /// Maps a social id to the level button that currently shows that friend's marker.
    /// </summary>
    Dictionary<string, LevelButton> _fButtons = new Dictionary<string, LevelButton>();
    bool _inited;

    LevelButton _pressedObject = null;

    Coroutine _moveCoroutine;
    Tween _moveTween;

    Vector3 _lastPosition = Vector3.zero;
    float _lastTime;
    /// <summary>
    /// Raw drag speeds of the current gesture, read by OnEndDrag to pick the fling speed.
    /// </summary>
    List<float> _lastSpeedList = new List<float>();

    bool _collidersState = true;
    /// <summary>
    /// Toggles every BoxCollider2D under the items, so the pointer raycasts in OnPointerDown find
    /// no button while the list moves. Repeated identical values are skipped. _items must already
    /// be populated, because it is enumerated here.
    /// </summary>
    bool CollidersState
    {
        set
        {
            if (_collidersState == value) return;
            _collidersState = value;
            foreach (var item in _items.SelectMany(item => item.ItemTransform.GetComponentsInChildren<BoxCollider2D>()))
            {
                item.enabled = value;
            }
        }
    }
    [SerializeField]
    bool _enabled;
    public bool Enabled
    {
        set
        {
            _enabled = value;
        }
    }
    /// <summary>
    /// Filled by Populate with tags up to 180. ToDictionary throws if two buttons share a tag.
    /// </summary>
    Dictionary<int, LevelButton> _levelButtons = new Dictionary<int, LevelButton>();

    /// <summary>
    /// Moves the parent down by the camera's orthographic size and offsets the content by half an
    /// item. Runs only once.
    /// </summary>
    public void Init()
    {
        if (_inited) return;
        float size = Camera.main.orthographicSize;

        transform.parent.position = new Vector3(transform.parent.position.x,
            transform.parent.position.y - size * _scrollDirection.y, transform.parent.position.z);


        _topLimit = Interface.GetTopLimit(Interface.CurrScreenRatio);
        _botLimit = Interface.GetBotLimit(Interface.CurrScreenRatio);
        transform.localPosition = _scrollDirection * ItemHeight * 0.5f;
        _inited = true;
    }

    public ScrollItem GetItemByIndex(int index)
    {
        foreach (var item in _items.Where(t => t.Index == index)) return item;
        Debug.Log("item not found!!! index: " + index);
        return null;
    }

    /// <summary>
    /// Each call replaces _items. Item i sits at i * ItemHeight along the direction, so item 3 is
    /// at local y 210. A failed instantiation leaves a null slot, which Redraw skips.
    /// </summary>
    public void Populate(int numOfElements, GameObject prefab)
    {
        if (!_inited)
        {
            Init();
        }

        _scrollDirection = _scrollDirection.normalized;
        _items = new ScrollItem[numOfElements];
        for (int i = 0; i < numOfElements; i++)
        {
            GameObject instance = Instantiate(prefab);

            if (instance == null)
            {
                Debug.Log("Populate(): instance == null");
                continue;
            }
            _items[i] = new ScrollItem(i, instance.transform);
            _items[i].SetParent(transform);
            _items[i].SetLocalPosition(_scrollDirection * ItemHeight * i);
            _items[i].UpdateView();
        }
        _levelButtons = GetComponentsInChildren<LevelButton>().Where(e=>e.buttonTag <= 180)
            .ToDictionary(key => key.buttonTag, value => value);
    }
    /// <summary>
    /// Redraws the items, then places a marker for each friend and for the local player on the
    /// button of their max level.
    /// </summary>
    public void Redraw()
    {
        if (_items == null) return;
        foreach (var item in _items.Where(t => t != null))
        {
            item.Redraw();
        }
        var friendsProgress = SyncScoresManager.I.GetFriendsProgress();
        if (friendsProgress == null)
        {
            Debug.Log("Friends progress not availble yet");
        }
        var localFriendProgress = new FriendProgress(SocialFeaturesHelper.SocialUserId, LevelsController.LastOpenedLevel);
        var total = friendsProgress == null ? new List<FriendProgress>() : friendsProgress.ToList();
        total.Add(localFriendProgress);
        foreach (var friend in total)
        {
            // Levels outside the indexed range are clamped: a MaxLevel of 250 maps to button 180,
            // and 0 maps to 1.
            int tag = Mathf.Clamp(friend.MaxLevel, 1, 180);
            LevelButton root;
            if (!_levelButtons.TryGetValue(tag, out root))
            {
                Debug.Log("button isn't found: lvl=" + tag);
                continue;
            }
            string id = friend.SocialId;
            // First sighting registers the id on this button. The tag check below then matches, so
            // the marker is only redrawn.
            if (!_fButtons.ContainsKey(id))
            {
                _fButtons.Add(id, root);
                var newHolder = root.GetComponent<FriendHolder>();
                if (newHolder == null) newHolder = root.gameObject.AddComponent<FriendHolder>();
                newHolder.Add(id);
            }
            var holder = _fButtons[id].GetComponent<FriendHolder>(); 
            // The friend's level changed: move the marker from the old holder to the new button.
            if (_fButtons[id].buttonTag != tag)
            {
                if (holder != null) holder.Remove(id);
                holder = root.GetComponent<FriendHolder>() ?? root.gameObject.AddComponent<FriendHolder>();
                holder.Add(id);
                _fButtons[id] = root;
            }
            else
            {
                holder.Redraw(id);
            }
        }
    }

    #region Handling dragging action

    /// <summary>
    /// Kills any running fling, then casts a ray along +z from 100 units in front of the pointer.
    /// The first LevelButton hit receives the press.
    /// </summary>
    public void OnPointerDown(PointerEventData eventData)
    {
        if (!_enabled) return;
        if(_moveTween != null)_moveTween.Kill();
        Vector3 point = eventData.pointerCurrentRaycast.worldPosition;
        point.z -= 100;
        RaycastHit2D[] hits = Physics2D.GetRayIntersectionAll(new Ray(point, Vector3.forward));
      
        foreach (var level in hits.Select(raycastHit2D => raycastHit2D.transform.GetComponent<LevelButton>()).Where(level => level != null))
        {
            level.OnPointerDown(eventData);
            _pressedObject = level;
            return;
        }
        _pressedObject = null;
    }

    /// <summary>
    /// Releases the pressed button normally if it is still under the pointer. Otherwise it gets
    /// both up and exit, which cancels the press.
    /// </summary>
    public void OnPointerUp(PointerEventData eventData)
    {
        if (!_enabled) return;
        Vector3 point = eventData.pointerCurrentRaycast.worldPosition;
        point.z -= 100;
        RaycastHit2D[] hits = Physics2D.GetRayIntersectionAll(new Ray(point, Vector3.forward));
        foreach (var level in hits.Select(raycastHit2D => raycastHit2D.transform.GetComponent<LevelButton>()).Where(level => level != null))
        {
            if (_pressedObject == level)
            {
                level.OnPointerUp(eventData);
                _pressedObject = null;
                break;
            }
        }
        if (_pressedObject != null)
        {
            _pressedObject.OnPointerUp(eventData);
            _pressedObject.OnPointerExit(eventData);
            _pressedObject = null;
        }
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (!_enabled) return;
        // Samples closer than 1 ms apart are ignored to avoid dividing by a near-zero time.
        if (Time.time - _lastTime < 0.001f) return;
        float deltaTime = (Time.time - _lastTime);
        float deltaY = (eventData.pointerCurrentRaycast.worldPosition - _lastPosition).y;
        float speed = deltaY / deltaTime;
        // Speeds below 1 unit/s truncate to 0 and are dropped without updating the last position
        // or time.
        if ((int)speed == 0) return;

        deltaY = CorrectSpeed(speed) * deltaTime;
        var currentY = transform.position.y;

        // Clamps the step so y stays within the limits.
        if (currentY + deltaY > _botLimit) deltaY = _botLimit - currentY;
        else if (currentY + deltaY < _topLimit) deltaY = _topLimit - currentY;

        transform.position += new Vector3(0, deltaY, 0);
        // The raw, uncapped speed is stored for the fling estimate.
        _lastSpeedList.Add(speed);
        _lastPosition = eventData.pointerCurrentRaycast.worldPosition;
        _lastTime = Time.time;        
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (!_enabled) return;
        CollidersState = false;
        _lastSpeedList.Clear();
        _lastPosition = eventData.pointerCurrentRaycast.worldPosition;
        _lastTime = Time.time;      
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        if (!_enabled) return;
        float speed = (eventData.pointerCurrentRaycast.worldPosition - _lastPosition).y / (Time.time - _lastTime);

        // No fling if the pointer rested more than 0.1 s or there was no motion at all. The &&
        // binds before the ||.
        if (Time.time - _lastTime > 0.1f || _lastSpeedList.Count == 0 && (int)speed == 0)
        {
            CollidersState = true;
            return;
        }

        if (_lastSpeedList.Count > 0)
        {
            if((int)speed!=0) _lastSpeedList.Add(speed);
            // Finds the last change of direction and removes every sample up to it. For [5, -3, 8,
            // 9], index stops at 1 and [8, 9] remains.
            int sign = (int)Mathf.Sign(_lastSpeedList.Last());
            int index = _lastSpeedList.Count - 1;
            bool hasCorner = false;
            for (; index >= 0; index--)
            {
                if ((int)Mathf.Sign(_lastSpeedList[index]) != sign)
                {
                    hasCorner = true;
                    break;
                }
            }
            if (hasCorner)
            {
                for (int j = 0; j <= index; j++)
                {
                    _lastSpeedList.RemoveAt(0);
                }
            }
            // Stored speeds are non-zero and now share one sign, so exactly one group is empty.
            // The fling uses the average of its latest three: [8, 9, 10, 12] gives about 10.33.
            var posValues = _lastSpeedList.Where(f => f > 0).ToList();
            var negValues = _lastSpeedList.Where(f => f < 0).ToList();
            int countUp = posValues.Count;
            int countDn = negValues.Count;
            var up = posValues.GetRange(Mathf.Max(countUp - 3, 0), Mathf.Min(countUp, 3));
            var down = negValues.GetRange(Mathf.Max(countDn - 3, 0), Mathf.Min(countDn, 3));
            if (countUp == 0)
                speed = down.Average();
            else if (countDn == 0)
                speed = up.Average();
        }

        StartCoroutine(Move(_moveCoroutine, speed));
    }
    #endregion

    /// <summary>
    /// Clamps the shift so the target stays in range: at y = -50 with _topLimit = -100, a delta of
    /// -80 becomes -50. It also re-enables input.
    /// </summary>
    public void ShiftTo(float delta)
    {
        if (transform.position.y + delta < _topLimit) delta = _topLimit - transform.position.y;
        else if (transform.position.y + delta > _botLimit) delta = _botLimit - transform.position.y;

        CollidersState = false;
        _enabled = true;
        StartCoroutine(Move(null, 0, delta));
    }
    #region Moving functions

    /// <summary>
    /// With deltaN set it moves by exactly that amount over MinTime. Otherwise it flings using
    /// speed. Any previous coroutine and tween are stopped first.
    /// </summary>
    IEnumerator Move(Coroutine oldCoroutine, float speed, float? deltaN = null)
    {
        if (oldCoroutine != null)
        {
            StopCoroutine(oldCoroutine);
            yield return oldCoroutine;
        }
        if (_moveTween != null)
        {
            _moveTween.Kill();
            yield return _moveTween.WaitForKill();
        }
        float sign = deltaN == null ? Mathf.Sign(speed) : Mathf.Sign(deltaN.Value);
        // Picks a limit when the motion heads toward it and y is already within 10 units of it. A
        // fling then snaps straight to that limit.
        float? immidiateShift = sign <= 0 && Mathf.Abs(transform.position.y - _topLimit) < 10 ? _topLimit : (sign >= 0 && Mathf.Abs(transform.position.y - _botLimit) < 10 ? _botLimit : default(float?));
        if (immidiateShift != null && deltaN == null)
        {
            transform.position = new Vector3(transform.position.x, immidiateShift.Value, transform.position.z);
            CollidersState = true;
        }
        else
        {
            float time;
            float delta;
            if (deltaN != null)
            {
                time = MinTime;
                delta = deltaN.Value;
            }
            else
            {
                speed = CorrectSpeed(speed);
                // Speed 100 gives time 0.25, so the move covers 25 units.
                time = CorrectTime(Mathf.Abs(speed) / Deceleration);
                delta = time * speed;
            }
            // Moves relative to the current y with an OutQuad ease. During a fling, the tween is
            // killed once y leaves the limits.
            _moveTween = transform.DOMoveY(delta, time).SetRelative().SetEase(Ease.OutQuad).OnUpdate(() =>
            {
                if (deltaN != null) return;
                if (transform.position.y < _topLimit || transform.position.y > _botLimit)
                    _moveTween.Kill();
            });
            CollidersState = false;
            // Resumes on completion or kill, then clamps any overshoot back to the limit.
            yield return _moveTween.WaitForCompletion();
            if (transform.position.y < _topLimit)
            {
                transform.position = new Vector3(transform.position.x, _topLimit, transform.position.z);
            }
            else if (transform.position.y > _botLimit)
            {
                transform.position = new Vector3(transform.position.x, _botLimit, transform.position.z);
            }
        }
        // Clears the move state and restores colliders so buttons can be pressed again.
        _moveTween = null;
        _moveCoroutine = null;
        CollidersState = true;
    }
    #endregion


    #region Utilities 

    /// <summary>
    /// Caps the magnitude while keeping the sign: -350 becomes -200.
    /// </summary>
    float CorrectSpeed(float speed)
    {
        if (Mathf.Abs(speed) > MaxSpeed)
        {
            speed = Mathf.Sign(speed) * MaxSpeed;
        }
        else
            if (Mathf.Abs(speed) < MinSpeed)
        {
            speed = Mathf.Sign(speed) * MinSpeed;
        }
        return speed;
    }

    /// <summary>
    /// Clamps the fling duration to 0.2–5 seconds.
    /// </summary>
    float CorrectTime(float time)
    {
        if (time < MinTime)
        {
            time = MinTime;
        }
        else if (time > MaxTime)
        {
            time = MaxTime;
        }
        return time;
    }

    #endregion

}
