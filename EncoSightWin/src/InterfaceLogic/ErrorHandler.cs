/*
 * Formats status and error text with a timestamp and writes it to ControllerStatusM.LogText;
 * ShowMessageBox also displays the text through the injected message box service. Each call
 * assigns LogText a new line instead of appending to it.
 */
using EncoSightWin.Models;
using System;
using System.Collections.Generic;

namespace EncoSightWin.InterfaceLogic
{
    class ErrorHandler
    {
        readonly ControllerStatusM controllerStatusM;
        readonly IMessageBoxDisplayService messageBoxDisplayService;
        /// <summary>
        /// Padded labels placed in front of a status text: key 0 for success and key 65535 for any
        /// error.
        /// </summary>
        private readonly Dictionary<uint, string> dllErrorDict = new Dictionary<uint, string>()
        {
            {0,      "                   SUCCESSFUL                       " },
            {65535,  "                   ERROR:                           "}
        };
        public ErrorHandler(ControllerStatusM controllerStatusM, IMessageBoxDisplayService messageBoxDisplayService)
        {
            this.controllerStatusM = controllerStatusM;
            this.messageBoxDisplayService = messageBoxDisplayService;
        }

        /// <summary>
        /// Error handler 
        /// </summary>
        /// <param name="isError"></param>
        /// <param name="statusText"></param>
        public void HandleErrorLog(int isError = 0, string statusText = "")
        {
            // Any non-zero isError uses the error label, while a call with no arguments logs
            // success with an empty text.
            if (isError == 0)
            {
                controllerStatusM.LogText = DateTime.Now.ToString("yyyy.MM.dd, HH:mm:ss") + ": " + dllErrorDict[0] + " "+ statusText;
            }
            else
            {
                controllerStatusM.LogText = DateTime.Now.ToString("yyyy.MM.dd, HH:mm:ss") + ": " + dllErrorDict[65535] + " " + statusText;
            }
        }

        public void ShowMessageBox(string errorDescription)
        {
            // The box is shown first, then the same text is logged.
            messageBoxDisplayService.Show(errorDescription);
            controllerStatusM.LogText = DateTime.Now.ToString("yyyy.MM.dd, HH:mm:ss") + ": " + errorDescription;
        }

        public void OperationDesc(String operationDescription)
        {
            controllerStatusM.LogText = DateTime.Now.ToString("yyyy.MM.dd, HH:mm:ss") + ": " + operationDescription;
        }

    }
}
