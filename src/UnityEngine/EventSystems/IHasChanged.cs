/*
 * Declares a parameterless HasChanged callback for event system handlers to implement.
 */
namespace UnityEngine.EventSystems
{
    public interface IHasChanged : IEventSystemHandler
    {
        void HasChanged();
    }
}
