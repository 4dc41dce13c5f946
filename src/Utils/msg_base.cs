namespace Utils
{
    /// <summary>
    /// The base of every message. Each message overrides _msgid with its id on the wire.
    /// </summary>
    public class msg_base
    {
        public virtual int _msgid()
        {
            return 0;
        }
    }
}
