// Stand-in for the IMessage interface of the maker's separate messaging package, which no
// registry serves. Nothing calls a member through it, so it declares none.
namespace EvteTo.UEM.Messaging
{
    /// <summary>
    /// Marks a type as a message that can be handed on to the messaging layer.
    /// </summary>
    public interface IMessage
    {
    }
}
