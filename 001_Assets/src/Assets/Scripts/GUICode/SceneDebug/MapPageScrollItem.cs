/*
 * One item of the map scroll view. UpdateView replaces this item's page with a new copy of the
 * prefab at the given index and refreshes the level buttons under it. GetLevelPosition finds a
 * button by level number.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.SocialPlatforms;

public class MapPageScrollItem : MonoBehaviour, IViewUpdate
{
    private GameObject _currMapPage;
    private LevelButton[] _levelButtons;

    public void UpdateView(int index)
    {
        Destroy(_currMapPage);
        _levelButtons = null;
        _currMapPage = Instantiate(MapForm.MapPagesData.MapPages[index]);
        _currMapPage.transform.parent = transform;
        _currMapPage.transform.localPosition = Vector3.zero;
        Redraw();
    }

    public void Redraw()
    {
        UpdateLevelButtons();
    }

    public void UpdateLevelButtons(int specificLevel = 0)
    {
        // The buttons are found again on each call because the page underneath can be replaced,
        // and only active ones are returned.
        _levelButtons = GetComponentsInChildren<LevelButton>();
        if (_levelButtons != null)
        {

            foreach (LevelButton levelButton in _levelButtons)
            {
                levelButton.UpdateView(specificLevel);
            }
        }
    }


    public Vector3 GetLevelPosition(int level)
    {
        _levelButtons = GetComponentsInChildren<LevelButton>();
        foreach (LevelButton levelButton in _levelButtons)
        {

            if (levelButton.buttonTag == level)
                return levelButton.GetGlobalPosition();

        }

        // If no button matches, the error is logged and a zero vector is returned.
        Debug.LogError(string.Format("level not found: {0} on mapPage: {1}", level, _currMapPage.name));
        return Vector2.zero;
    }

}
