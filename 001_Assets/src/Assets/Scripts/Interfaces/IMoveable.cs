namespace Assets.Scripts.Interfaces
{
    /// <summary>
    /// an object that can be moving (a frame sliding or fading); effects mark it moving and tell it when they end
    /// </summary>
    public interface IMoveable
    {
        bool IsMoving { get; set; }

        void OnFinishMove();
    }
}
