namespace Common.Events
{
    /// <summary>
    /// An event named by type; EventDispatcher hands it to the listeners added under that name.
    /// </summary>
    public class Event
    {
        public string type;
    }
}
