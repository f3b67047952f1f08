/*
 * Builds a loading overlay whose only child, "LoadingPanel", becomes the form's Panel through the
 * init action registered in the constructor. When the base form reports that all children are
 * initialized, the panel is set up. Each show refreshes the localized wait text before the base
 * show runs.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;

public class LoadingFormUI : FormUI
{
    [SerializeField]
    private Text _pleasWait;

    private readonly string[] _childrenNames;
    private readonly Dictionary<string, FrameAction<LoadingFormUI>> _childrenEventInitDict;

    protected override string[] ChildrenNames
    {
        get { return _childrenNames; }
    }

    protected override Dictionary<string, FrameAction> ChildrenEventInitDict
    {
        get { return ConvertFDType(_childrenEventInitDict); }
    }

    public LoadingFormUI()
    {
        // The name listed here must match the key in the init dictionary, or the panel child never
        // receives its action.
        _childrenNames = new string[] { "LoadingPanel" };
        _childrenEventInitDict = new Dictionary<string, FrameAction<LoadingFormUI>>
                                     {
                                         {"LoadingPanel", (form, child) =>
                                                              {
                                                                  form.Panel = child;
                                                              }}
                                     };
    }

    protected override void OnAllChildrenInitialized()
    {
        InitPanel(null, true);
    }

    public override void OnShow()
    {
        _pleasWait.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.PleaseWait);
        base.OnShow();
    }

    /// <summary>
    /// The empty body means the back button leaves the loading screen in place.
    /// </summary>
    public override void OnBackButton()
    {
        //No back button
    }

    public override Frame Hide()
    {
        Debug.Log("LoadingFormUI Hide()");
        return base.Hide();
    }

    public override Frame Show()
    {
        Debug.Log("LoadingFormUI Show()");
        return base.Show();
    }
}
