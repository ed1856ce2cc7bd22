/// <summary>
/// An object that ObjectPool can take back: Clear drops what it holds before reuse.
/// </summary>
public interface IClear
{
    void Clear();
}
