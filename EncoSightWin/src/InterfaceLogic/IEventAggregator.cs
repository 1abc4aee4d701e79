/*
 * Publish/subscribe contract keyed by message type, where both published messages and subscriber
 * actions are restricted to IApplicationEvent types.
 */
namespace EncoSightWin.InterfaceLogic
{
    public interface IEventAggregator
    {

        void Publish<T>(T message) where T : IApplicationEvent;
        void Subscribe<T>(System.Action<T> action) where T : IApplicationEvent;
        void Unsubscribe<T>(System.Action<T> action) where T : IApplicationEvent;


    }
}
