/*
 * A level-select button that shows up to three stars and a level sprite, and becomes pressable
 * once UpdateView finds its level open; presses go to GuiManager with the button's tag.
 */
using DG.Tweening;

using UnityEngine;
using UnityEngine.UI;

public class LevelButton : System.Button
{

    public SpriteRenderer[] starsRenderers;

    private bool _isOpened;

    public bool IsOpened
    {
        get { return _isOpened; }
        set
        {
            _isOpened = value;
            Enabled = value;

        }
    }

    void Awake()
    {
        IsOpened = false;
        checkTapMargin = true;
        base.Awake();
    }


    void Start()
    {
        base.Start();
    }

    private void SetStars(int value)
    {

        // Star i is shown when value exceeds i, so a value of 2 lights stars 0 and 1 and hides
        // star 2; at least three renderers must be assigned.
        for (int i = 0; i < 3; i++)
        {
            SpriteRenderer starRenderer = starsRenderers[i];
            starRenderer.enabled = value > i;
        }
    }

    private void SetSprite()
    {
        EnabledView = LevelsController.Instance.GetLevelSprite(buttonTag);
    }

    public void UpdateView(int level = 0)
    {

        // Level 0 refreshes every button; any other value refreshes only the button with that tag.
        if (level != 0 && buttonTag != level) return;
        int stars = LevelsController.GetStars(buttonTag);
        SetStars(stars);
        SetSprite();



        if (LevelsController.IsLevelOpened(buttonTag) || LevelsController.LastOpenedLevel >= buttonTag ||
            0 >= buttonTag)
            IsOpened = true;
    }



    protected override void DoAction()
    {
        GuiManager.Instance.OnLevelButtonPresed(buttonTag);
    }

    public Vector2 GetGlobalPosition()
    {
        return transform.position;
    }
}
