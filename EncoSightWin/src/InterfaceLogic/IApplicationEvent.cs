namespace EncoSightWin.InterfaceLogic
{
    /// <summary>
    /// Marker for messages passed through IEventAggregator.
    /// </summary>
    public interface IApplicationEvent { }
}
