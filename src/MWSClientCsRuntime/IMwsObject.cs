namespace MWSClientCsRuntime
{
    /// <summary>
    /// An object of the service model: a response reads its children from an IMwsReader, and a
    /// request writes its parameters into an IMwsWriter.
    /// </summary>
    public interface IMwsObject
    {
        void ReadFragmentFrom(IMwsReader reader);

        void WriteFragmentTo(IMwsWriter writer);
    }

    /// <summary>
    /// Base of the model classes: each one overrides only the direction it is used in.
    /// </summary>
    public abstract class AbstractMwsObject : IMwsObject
    {
        public virtual void ReadFragmentFrom(IMwsReader reader)
        {
        }

        public virtual void WriteFragmentTo(IMwsWriter writer)
        {
        }
    }
}
