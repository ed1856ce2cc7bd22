namespace Common.Utils
{
    /// <summary>
    /// Something TickManager calls every frame while it is registered.
    /// </summary>
    public class Tick
    {
        public virtual void Update(float delay)
        {
        }
    }
}
