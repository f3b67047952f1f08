/// <summary>
/// the view component of a scroll item: fill it for the item at an index, or redraw what it shows
/// </summary>
public interface IViewUpdate
{
    void UpdateView(int index);

    void Redraw();
}
