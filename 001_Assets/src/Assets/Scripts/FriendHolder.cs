/*
 * Keeps one instantiated friend icon per id as children of this object, using a dictionary keyed
 * by id to add, destroy and refresh them. Add creates the icon and then calls Redraw, which hands
 * the icon's first child Image to FriendsFormUI.UpdateImage.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FriendHolder : MonoBehaviour
{
    private readonly Dictionary<string, GameObject> _friendList = new Dictionary<string, GameObject>();

    private void Awake() {}

    public void Remove(string id)
    {
        if (!_friendList.ContainsKey(id))
        {
            Debug.Log("Remove(): It is no friendIcon with id=" + id);
            return;
        }

        Destroy(_friendList[id]);
        _friendList.Remove(id);
    }

    public void Add(string id)
    {
        GameObject instance = Instantiate(GameController.I.FriendIcon);
        if (instance == null)
        {
            Debug.Log("instance == null");
            return;
        }

        instance.transform.SetParent(gameObject.transform);
        // Each icon is offset by the count before it is added: the first sits at (-9, 0), the
        // second at (-10, -1); removing an icon does not move the others.
        instance.transform.localPosition = new Vector3(-9 - _friendList.Count, -_friendList.Count, 0);
        instance.transform.rotation = Quaternion.identity;
        // Dictionary.Add throws on a duplicate id, after the icon has already been instantiated
        // and parented.
        _friendList.Add(id, instance);
        Redraw(id);
    }

    public void Redraw(string id)
    {
        if (!_friendList.ContainsKey(id))
        {
            Debug.Log("Redraw(): It is no friendIcon with id=" + id);
            return;
        }

        GameObject instance = _friendList[id];
        if (instance == null)
        {
            Debug.Log("instance == null");
            return;
        }

        Image image = instance.GetComponentInChildren<Image>();

        FriendsFormUI.UpdateImage(id, image);
    }
}
