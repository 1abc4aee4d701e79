/*
 * Controller operations that connect and disconnect the interface and switch its output power on
 * and off.
 */
using EncoSightWin.InterfaceLogic;

namespace EncoSightWin.InterfaceLogic
{
    interface IControllerFunction
    {
        void InterfaceConnect();
        void InterfaceDisconnect();
        void InterfaceOutputPowerOn();
        void InterfaceOutputPowerOff();
    }
}
