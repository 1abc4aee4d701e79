/*
 * Encoder configuration tab contract with click events for factory reset, zero position and
 * multiturn counter preset, a counter text-box change event, switches that enable its buttons, and
 * the raw counter input text.
 */
using System;

namespace EncoSightWin.Views.TabViewChilds
{
    public interface ITabEncConfiguration
    {
        event EventHandler ButFactoryResetClicked;
        event EventHandler ButSetZeroPosClick;
        event EventHandler ButSetMultiturnCouVClicked;
        event EventHandler TBoxMTCounterInputValueChanged;

        void AreButtonsEnable(bool isEnable, bool isMultiturnRes);

        bool IsbutSetMultiturnCouPEnable { set; }

        string GetTBoxMTCounterInputValue { get; }
    }
}
