/*
 * Drives the button that opens the game menu. Child objects are found by name and wired through
 * the init dictionary. A click on btnMenuOpener goes to the static OnClicked, which uses the
 * instance stored in Awake and asks GuiManager to show the menu. The button's interactable flag
 * gates those clicks, and it is refreshed from the current game state after every show animation
 * and on each OnGameStateChanged call.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class MenuOpenerFormUI : FormUI
{
    private Button _button;

    private readonly string[] _childrenNames = new[]
    {
        "MenuOpenerPanel",
        "btnMenuOpener"
    };

    private readonly Dictionary<string, FrameAction<MenuOpenerFormUI>> _childrenEventInitDict = new Dictionary<string, FrameAction<MenuOpenerFormUI>>
    {
            {"MenuOpenerPanel", (form, child) => { form.Panel = child; }},
            {"btnMenuOpener", (form, child) => { form._button = child.GetComponent<Button>(); }},
    };

    private readonly Dictionary<string, FrameAction<MenuOpenerFormUI>> _childrenEventDict = new Dictionary<string, FrameAction<MenuOpenerFormUI>>
    {
            {"btnMenuOpener", (form, child) => { OnClicked(); }},
    };

    protected override string[] ChildrenNames
    {
        get { return _childrenNames; }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get { return ConvertFDType(_childrenEventInitDict); }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventDict
    {
        get { return ConvertFDType(_childrenEventDict); }
    }

    public override bool Focusable { get { return false; } }

    private static MenuOpenerFormUI Instance { get; set; }

    private void Awake()
    {
        // Only the first instance to wake is stored, and a later one leaves it in place.
        if (Instance == null) Instance = this;
    }

    protected override void OnAllChildrenInitialized()
    {
        InitPanel(null, true);
    }

    public static void OnClicked(bool halfExit = false)
    {
        // Returns quietly when no instance exists or the button is disabled by the game state.
        if (Instance == null || !Instance._button.interactable)
            return;
        GuiManager.Instance.ShowMenu(halfExit);
    }

    protected override void OnShowAnimationStart()
    {
    }

    protected override void OnHideAnimationStart()
    {
    }

    protected override void OnShowAnimationFinish()
    {
        foreach (var cb in _cbOnShowAnimationList.Where(c => c != null))
        {
            cb();
        }
        _cbOnShowAnimationList.Clear();
        // Queued callbacks run once, skipping nulls, and are then cleared before the button is
        // synced with the state.
        OnGameStateChanged(GameController.I.GameState);
    }

    public void OnGameStateChanged(GameState state)
    {
        if (Panel.activeInHierarchy)
        {
            // Player or Gui enables the button, and any other state disables it; while the panel
            // is inactive the flag keeps its old value.
            _button.interactable = (state == GameState.Player || state == GameState.Gui);
        }
    }

    public override void OnBackButton()
    {
    }
}
