/*
 * Empty marker classes used as message types for the event aggregator; they carry no data, so the
 * type itself is the whole signal.
 */
namespace EncoSightWin.InterfaceLogic
{
    class IsIntConnectMessage : IApplicationEvent { }
    class IsEnyDeviceDetected : IApplicationEvent { }
    class IsEncConnectMessage : IApplicationEvent { }
    class IsPositionThreadAlive : IApplicationEvent { }
    class LogTextMessage : IApplicationEvent { }
    class IsInterfaceOutputPowerOn : IApplicationEvent { }
    class CheckConnectionMessage : IApplicationEvent { }
    class ChangeProgressBar : IApplicationEvent { }
}
