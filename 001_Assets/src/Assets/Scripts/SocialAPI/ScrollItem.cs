/*
 * Wraps a pooled list row. It keeps the row's data index and transform, and forwards
 * UpdateView(index) and Redraw to the IViewUpdate component found on that transform or its
 * children.
 */
using UnityEngine;

public class ScrollItem {
    private readonly IViewUpdate _view;

    public ScrollItem(int index, Transform transform) {
        Index = index;
        ItemTransform = transform;
        // The lookup runs once. If no such component exists, _view is null and UpdateView and
        // Redraw throw NullReferenceException.
        _view = ItemTransform.GetComponentInChildren(typeof (IViewUpdate)) as IViewUpdate;
    }

    public int Index { get; set; }

    public Transform ItemTransform { get; set; }

    public void SetLocalPosition(Vector3 position) {
        ItemTransform.localPosition = position;
    }

    public void SetParent(Transform parent) {
        ItemTransform.parent = parent;
    }

    public void UpdateView() {
        _view.UpdateView(Index);
    }

    public void Redraw() {
        _view.Redraw();
    }
}
