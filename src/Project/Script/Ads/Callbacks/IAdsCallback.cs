/*
 * Splits an ad callback into one side that adds and removes object-array handlers and another that
 * invokes with such an array.
 */
namespace Project.Script.Ads.Callbacks
{
    public interface IAdsCallback
    {
        bool HaveArgs { get; }
        void AddLisenter(System.Action<object[]> action);
        void RemoveLisenter(System.Action<object[]> action);
    }

    public interface IAdsCallbackInvoke
    {
        void Invoke(object[] args);
    }
}
