/*
 * Puts the localized "new levels coming soon" text in the clouds label at start and again on every
 * language change, and does nothing when no label is assigned.
 */
using UnityEngine;

public class MapPage : MonoBehaviour {

    public int FirstLevel;

    [SerializeField] private UnityEngine.UI.Text CloudsText;

	private void Start ()
	{
	    OnLanguageChange();
	    LocalizationManager.Instance.OnLanguageChange += OnLanguageChange;
	}

    private void OnLanguageChange()
    {
        if (CloudsText != null)
        {
            CloudsText.text = LocalizationManager.Instance.GetStringByKey(LocalizationKeys.NewLevelsComingSoon);
        }
    }

}
