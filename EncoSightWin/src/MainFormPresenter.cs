/*
 * Connects the main window's tabs, status bar and toolbar to the encoder controller and runs all
 * device traffic on one background loop. UI handlers and the device-change watcher do not call the
 * device. They set flags on the shared ControllerStatusM, or on this presenter, and the loop acts
 * on them. The loop rescans ports, runs position or status reading on a joined child thread, and
 * performs one queued encoder command per pass. Otherwise it checks connection health. Status
 * changes published through EventAggregator come back to update the views.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using EncoSightWin.InterfaceLogic;
using System.Management;
using EncoSightWin.Models;
using EncoSightWin.Views.TabViewChilds;

namespace EncoSightWin
{
    /// <summary>
    /// main form presenter
    /// </summary>
    internal class MainFormPresenter
    {
        
        // create IMainFormView object (MainFormView parent form)
        private readonly IMainFormView mainFormView;
        /// <summary>
        /// The status bar receives temperature, supply, connection, power, log and progress values
        /// from this presenter.
        /// </summary>
        private readonly IStatusBarView statusBarView;
        private readonly IToolBarView toolBarView;
        /// <summary>
        /// Kept as passed in; after the constructor hands the array to the toolbar, nothing else
        /// here reads it.
        /// </summary>
        private readonly ICommandBase[] commands;
        private readonly ControllerFunction controllerFunction;
        private readonly ITabView tabView;
        /// <summary>
        /// Shared flag store: the click handlers write the reading and command flags, and the
        /// background loop reads and clears them.
        /// </summary>
        private readonly ControllerStatusM controllerStatusM;
        /// <summary>
        /// Supplies the resolution values (MTRes, STResCount) and the data sheet lists shown in the
        /// grids.
        /// </summary>
        private readonly BissModel bissModel;
        private readonly ErrorHandler errorHandler;
        /// <summary>
        /// Its dictPortParameters is keyed by the port combo box's selected index;
        /// InitInterfaceDetectionParameters relies on that.
        /// </summary>
        private readonly SerialPorts serialPort;
        /// <summary>
        /// Holds the WMI subscription created by StartWatcher for the presenter's lifetime.
        /// </summary>
        private ManagementEventWatcher watcher;

        /// <summary>
        /// Runs MainBackgroundThread, the only place where reading threads are started and encoder
        /// commands are executed.
        /// </summary>
        private Thread mainBackgrounThread;
        /// <summary>
        /// Replaced with a new thread each time position reading starts; the background loop joins
        /// it, so at most one runs.
        /// </summary>
        private Thread readEncoderPosition;
        /// <summary>
        /// Same pattern as the position thread, for the encoder status tab.
        /// </summary>
        private Thread readEncoderStatus;
        /// <summary>
        /// Starts true so the first background pass rescans ports even though the constructor has
        /// already scanned once.
        /// </summary>
        private bool IsUSBDeviceEntryChange { get; set; } = true;

        /// <summary>
        /// /// The constructor of main form presenter 
        /// </summary>
        /// <param name="mainFormView">main form view</param>
        public MainFormPresenter(IMainFormView mainFormView, ICommandBase[] commands, ErrorHandler errorHandler, ControllerFunction controllerFunction, ControllerStatusM controllerStatusM, SerialPorts serialPort, BissModel bissModel)
        {
            // If any step throws, the message is logged and every later step is skipped, so the
            // timer, background thread or watcher may never start.
            try
            {
                // parameters initialisation
                statusBarView = mainFormView.StatusBarView;
                // The tab, status bar and toolbar views are taken from the main view before
                // anything else, because FindInterfaces and GetGuiPropertiesInit use them.
                tabView = mainFormView.TabView;
                toolBarView = mainFormView.ToolBarView;
                // The commands must reach the toolbar before the window runs, so the menu has its
                // actions when it is first shown.
                toolBarView.SetCommands(commands);
                this.mainFormView = mainFormView;
                this.errorHandler = errorHandler;
                this.serialPort = serialPort;
                this.controllerStatusM = controllerStatusM;
                this.bissModel = bissModel;
                this.controllerFunction = controllerFunction;
                this.commands = commands;

                // Fills the port combo box first; with a device present, this also copies the
                // selected port's parameters into controllerStatusM.
                FindInterfaces();

                // Copies the combo boxes' initial choices into controllerStatusM so the reading
                // loops have values before the user changes any.
                GetGuiPropertiesInit();

                // Subscribes to aggregator messages before the background thread starts, so status
                // changes it publishes are not missed.
                OnStatusChange();

                // subscription to events
                tabView.TabIntStatus.ScanClicked += OnButtonScanClicked;
                tabView.TabIntStatus.CBoxPortVersion_DropDownClosed += CBoxPortVersionDropDownClosed;
                tabView.TabEncStatus.OnReadEncoderStatusClicked += OnButtonReadEncoderStatusClick;
                tabView.TabEncoderPositionView.OnReadEncoderPositionClicked += OnButtonReadEncoderPositionClick;
                tabView.TabEncStatus.CBoxSinPosDisplayAsDropDownClosed += OnCBoxSinPosDisplayAsDropDownClosed;
                tabView.TabEncStatus.CBoxMulPosDisplayAsDropDownClosed += OnCBoxMulPosDisplayAsDropDownClosed;
                tabView.TabEncStatus.CBoxShowGraphDropDownClosed += OnCBoxShowGraphDropDownClosed;
                tabView.TabEncStatus.CBoxNumOfSamplesDropDownClosed += OnCBoxNumOfSamplesDropDownClosed;
                tabView.TabEncConfig.ButFactoryResetClicked += OnButFactoryResetClicked;
                tabView.TabEncConfig.ButSetZeroPosClick += OnButSetZeroPosClick;
                tabView.TabEncConfig.ButSetMultiturnCouVClicked += OnbutSetMultiturnCouVClicked;
                tabView.TabCalibrationView.ButSelfCalibrationClicked += OnButSelfCalibrationClicked;
                tabView.TabEncConfig.TBoxMTCounterInputValueChanged += OnTBoxMTCounterInputValueChanged;

                // Names the constructing thread, which Program.Main runs on, so it can be told
                // apart from the worker threads.
                Thread.CurrentThread.Name = "MainUIThread";

                // Fires every 2000 ms; AutoReset is true by default, so the timer keeps firing
                // without being stored in a field.
                System.Timers.Timer trm = new System.Timers.Timer(2000);
                trm.Elapsed += (sender, e) =>
                {
                    // Runs on a thread-pool thread and only raises a flag; the read loops do the
                    // actual device reads.
                    OnSupplayTimer();
                };
                // Starting the timer here means the first temperature refresh during reading comes
                // about two seconds after startup.
                trm.Start();

                // A background thread does not keep the process alive when the window closes.
                mainBackgrounThread = new Thread(MainBackgroundThread)
                {
                    IsBackground = true
                };
                mainBackgrounThread.Start();
                // Started after the loop so a device change that arrives early only sets the flag
                // the running loop already polls.
                StartWatcher();
                // The splash runs its own message loop on a thread-pool thread, so the constructor
                // returns and the main window can start.
                StartWelcomeSplashScreen();
            }
            catch (Exception e)
            {
                // Only the message is logged; the presenter stays half-initialised and Program
                // continues to Application.Run.
                errorHandler.OperationDesc($"Exception error: {e}");
            }
        }

        /// <summary>
        /// False at start. After a scan finds devices it is set true, so the detecting message is
        /// logged once per loss of all devices and is not repeated on later empty scans.
        /// </summary>
        private bool IsDescriptionPrintNeeded { get; set; }
        /// <summary>
        /// Set by the 2-second timer and cleared by UpdateTemperatureAndSupplay; the reading loops
        /// check it to avoid reading temperature on every sample.
        /// </summary>
        private bool IsUpdateTemperatureAndSupplayNeed { get; set; }

        /// <summary>
        /// Timer handler: it only raises the flag, so the device is read on the thread already
        /// talking to it.
        /// </summary>
        private void OnSupplayTimer()
        {
            IsUpdateTemperatureAndSupplayNeed = true;
        }

        private void StartWatcher()
        {
            // Any PnP entity creation, deletion or modification, not only USB devices, triggers a
            // rescan.
            watcher = new ManagementEventWatcher();
            // WITHIN 2 makes WMI poll every 2 seconds, so a plugged or removed interface is
            // noticed up to about 2 s late.
            var query = new WqlEventQuery("SELECT * FROM __InstanceOperationEvent " +
                                          "WITHIN 2 " +
                                          "WHERE TargetInstance ISA 'Win32_PnPEntity'");
            watcher.EventArrived += Watcher_EventArrived;
            watcher.Query = query;
            watcher.Start();
        }

        /// <summary>
        /// Runs on a WMI thread; it only sets the flag, and the next background pass calls
        /// FindInterfaces.
        /// </summary>
        private void Watcher_EventArrived(object sender, EventArrivedEventArgs e)
        {
            IsUSBDeviceEntryChange = true;
        }

        private void StartWelcomeSplashScreen()
        {
            // Sets BringToTopMost on the main view and clears it again right after queuing the
            // splash, without waiting for it.
            mainFormView.BringToTopMost = true;
            ThreadPool.QueueUserWorkItem(LoadingWSC);
            mainFormView.BringToTopMost = false;
        }
        
        /// <summary>
        /// Application.Run blocks this pool thread until the splash form closes.
        /// </summary>
        private void LoadingWSC(object callback)
        {
            WelcomeSplashScreen ss = new WelcomeSplashScreen();
            Application.Run(ss);
        }

        /// <summary>
        /// Each pass handles the device change first, then any active reading, then commands or
        /// health checks, then sleeps 200 ms. The loop never returns; the background flag lets the
        /// process end.
        /// </summary>
        private void MainBackgroundThread()
        {
            // Exceptions are caught inside the loop body, so one failed pass does not stop later
            // passes.
            while (true)
            {
                try
                {
                    // Clearing the flag before scanning means a change reported during the scan
                    // triggers one more scan on the next pass.
                    if (IsUSBDeviceEntryChange)
                    {
                        IsUSBDeviceEntryChange = false;
                        FindInterfaces();
                    }
                    // Position reading takes priority if both flags are set, though the click
                    // handlers clear the other flag so only one is normally true.
                    if (controllerStatusM.IsReadEncoderPositionThreadAlive)
                    {
                        readEncoderPosition = new Thread(ReadEncoderPosition) { IsBackground = true };
                        readEncoderPosition.Start();
                        // Join blocks the loop for the whole reading session. Commands and
                        // connection checks resume only after a click or OnEventRise clears the
                        // flag and the loop ends.
                        readEncoderPosition.Join();
                    }
                    else if (controllerStatusM.IsReadEncoderStatusThreadAlive)
                    {
                        readEncoderStatus = new Thread(ReadEncoderStatus) { IsBackground = true };
                        readEncoderStatus.Start();
                        // Same blocking join as for position reading.
                        readEncoderStatus.Join();
                    }

                    // Encoder commands run only with interface connected, output power on and
                    // encoder connected; otherwise their flags stay set until these hold.
                    if (controllerStatusM.IsInterfaceConnected && controllerStatusM.IsPowerOn && controllerStatusM.IsEncoderConnected)
                    {
                        // One command runs per pass, in priority order: factory reset, zero
                        // offset, self calibration, multiturn preset. Each flag is cleared only
                        // after its command and OnEventEnd have run.
                        if (controllerStatusM.IsEncoderResetEventRise)
                        {
                            controllerFunction.FactoryReset();
                            OnEventEnd();
                            controllerStatusM.IsEncoderResetEventRise = false;
                        }
                        else if (controllerStatusM.IsEncoderSetZeroOffsetEventRise)
                        {
                            controllerFunction.SetZeroOffset();
                            OnEventEnd();
                            controllerStatusM.IsEncoderSetZeroOffsetEventRise = false;
                        }
                        else if (controllerStatusM.IsSelfCalibrationEventRise)
                        {
                            controllerFunction.SelfCalibration();
                            OnEventEnd();
                            controllerStatusM.IsSelfCalibrationEventRise = false;
                        }
                        else if (controllerStatusM.IsMultiturnCounterPresetEventRise)
                        {
                            // The textbox is read again at execution time. For example "70000"
                            // exceeds 65535 and "-5" fails the parse; both show the error box
                            // instead of presetting.
                            if (uint.TryParse(tabView.TabEncConfig.GetTBoxMTCounterInputValue, out uint numMTpresset) && numMTpresset >= 0 && numMTpresset <= 65535 && bissModel.MTRes >= 0)
                            {
                                controllerFunction.MultiturnCounterPreset(numMTpresset);
                            }
                            else
                            {
                                errorHandler.ShowMessageBox(ErrorDescriptoions.MULTITURN_COUNTER_PRESET_VALUE_ERROR);
                            }
                            // OnEventEnd and the flag reset run whether the preset was sent or
                            // rejected, so a rejected value does not retry every pass.
                            OnEventEnd();
                            controllerStatusM.IsMultiturnCounterPresetEventRise = false;
                        }
                        else
                        {
                            // With no command pending, the connection is checked and, if it still
                            // holds, temperature and supply are read on every pass, about five
                            // times a second.
                            controllerFunction.EncoderCheckConnection();
                            if (controllerStatusM.IsEncoderConnected)
                            {
                                UpdateTemperatureAndSupplay();
                            }
                        }
                    }
                    else if (controllerStatusM.IsInterfaceConnected && controllerStatusM.IsPowerOn)
                    {
                        // Power is on but no encoder is connected, so each pass tries to detect
                        // one and then checks the interface.
                        controllerFunction.DetectConnectEncoder();
                        try
                        {
                            controllerFunction.InterfaceCheckConnection();
                            if (controllerStatusM.IsInterfaceConnected)
                            {
                                // While only the interface is up, the status bar shows supply info
                                // alone; temperature needs the encoder.
                                statusBarView.SetIntSupplayLab = controllerFunction.ReadInterfaceSupplyInfo();
                            }
                        }
                        catch (Exception)
                        {
                            // Any failure of the interface check or supply read is treated as a
                            // lost interface.
                            controllerFunction.InterfaceDisconnect();
                        }
                    }
                    // Throttles the loop to roughly five passes per second when no reading thread
                    // is blocking it.
                    Thread.Sleep(200);
                }
                catch (Exception e)
                {
                    // Only the message is logged, and the loop goes straight to its next pass
                    // without the 200 ms sleep.
                    errorHandler.OperationDesc(ErrorDescriptoions.MAJOR_EXCEPTION_ERROR + e.Message);
                }
            } // while() ...
        }

        /// <summary>
        /// Runs from the constructor, the background loop and the Scan button.
        /// </summary>
        private void FindInterfaces()
        {
            serialPort.FindRLSDevices();
            // The combo box is refilled on every scan, including an empty result, so it always
            // matches the latest scan.
            tabView.TabIntStatus.SetcBoxPortVersionCollection(serialPort.dictPortParameters);
            // if the program not find any interface on any of the ports, internal variables are initializeds and the message is prints
            if (serialPort.dictPortParameters.Count == 0)
            {
                // With an empty result, the previously selected port parameters in
                // controllerStatusM are left as they were.
                controllerStatusM.IsAnyDeviceDetected = false;
                if (IsDescriptionPrintNeeded)
                {
                    errorHandler.OperationDesc(OperationDescription.DETECTING_INTERFACE);
                    IsDescriptionPrintNeeded = false;
                }
            }
            else
            {
                // Re-arms the one-time detecting message for the next time all devices disappear.
                IsDescriptionPrintNeeded = true;
                controllerStatusM.IsAnyDeviceDetected = true;
                // Loads parameters for the combo's current selection, which the refill above may
                // have changed.
                InitInterfaceDetectionParameters();
            }
        }

        private void GetGuiPropertiesInit()
        {
            // get all gui comboBoxes current items and initialise variables in the class of connected variables
            controllerStatusM.DisplaySTPosAs = tabView.TabEncStatus.GetCBoxSinPosDisplayAsText;
            // These strings are compared later against literal texts such as "DEG", "Position" and
            // "No graph".
            controllerStatusM.DisplayMTPosAs = tabView.TabEncStatus.GetCBoxMulPosDisplayAsText;
            controllerStatusM.NumberOfSamples = tabView.TabEncStatus.GetNumOfSamples();
            controllerStatusM.ShowGraphText = tabView.TabEncStatus.GetcBoxShowGraphText;
        }

        /// <summary>
        /// Reads temperature and supply in one call and clears the timer flag, so in reading loops
        /// the next refresh waits for the next tick.
        /// </summary>
        private void UpdateTemperatureAndSupplay()
        {
            statusBarView.SetTemperatureAndSupplayLabel(controllerFunction.ReadTemperature(), controllerFunction.ReadInterfaceSupplyInfo());
            IsUpdateTemperatureAndSupplayNeed = false;
        }

        /// <summary>
        /// Toggles position reading. Turning it on first turns status reading off; for example,
        /// with status running, one click stops status and the loop starts position reading on its
        /// next pass.
        /// </summary>
        private void OnButtonReadEncoderPositionClick(object sender, EventArgs e)
        {
            if (controllerStatusM.IsReadEncoderStatusThreadAlive)
            {
                controllerStatusM.IsReadEncoderStatusThreadAlive = false;
            }
            controllerStatusM.IsReadEncoderPositionThreadAlive = !controllerStatusM.IsReadEncoderPositionThreadAlive;
        }

        /// <summary>
        /// Runs on the reading thread before its loop, so the chart mode, cleared points and button
        /// text are ready before the first sample arrives.
        /// </summary>
        private void SetBeginEncoderPositionParameters()
        {
            errorHandler.OperationDesc(OperationDescription.POSITION_READING_START);
            // graph display mode set to single or multiturn
            tabView.TabEncoderPositionView.DoubleChartPosition.IsMultiturnEnable(bissModel.MTRes != 0);
            tabView.TabEncoderPositionView.DoubleChartPosition.ClearSeriesYpoints();
            tabView.TabEncoderPositionView.SetButtonPositionReadStartText = OperationDescription.BUTTON_TEXT_STOP_READING;
            // Resets the controller's position reference before the first sample.
            controllerFunction.SetPositionFixParameters();
        }

        /// <summary>
        /// Runs on a thread that the worker joins. The loop exits when the flag is cleared by a
        /// click or a command. An error clears the flag itself so the worker does not restart
        /// reading at once.
        /// </summary>
        private void ReadEncoderPosition()
        {
            // Not inside the try, so an exception here propagates out of the thread instead of
            // being logged here.
            SetBeginEncoderPositionParameters();
            try
            {
                // cycle runs while IsReadEncoderPositionThreadAlive is true, then the function returns to the callback point
                while (controllerStatusM.IsReadEncoderPositionThreadAlive)
                {
                    // Each pass reads one sample; the result carries single-turn and multiturn
                    // positions, error and warning bits and a display string.
                    var result = controllerFunction.ParseEncoderPosition();
                    // The check is repeated every sample, so the chart matches MTRes; the same
                    // condition chose the chart mode at start.
                    if (bissModel.MTRes != 0)
                    {
                        //  to graphical chart
                        tabView.TabEncoderPositionView.DoubleChartPosition.SetSeriesAddY(result.STPos, result.MTPos, result.IsPosError, result.IsPosWarning);
                    }
                    else
                    {
                        // Single-turn encoders only feed the first series, and the multiturn value
                        // is ignored.
                        tabView.TabEncoderPositionView.DoubleChartPosition.SetFirstSeriesAddY(result.STPos, result.IsPosError, result.IsPosWarning);
                    }

                    //  to graphical position data table
                    tabView.TabEncoderPositionView.SetPositionText = result.PosString;

                    //get a temperature data and supply informaion
                    if (IsUpdateTemperatureAndSupplayNeed)
                    {
                        // Temperature is refreshed about every 2 seconds between position samples,
                        // as the timer allows.
                        UpdateTemperatureAndSupplay();
                    }
                    // A 1 ms sleep keeps the loop from spinning at full speed while still sampling
                    // as fast as the device answers.
                    Thread.Sleep(1);
                }
            }
            // if it was a wrapper error code exception
            catch (LorlaNo.ErrorCodeException e)
            {
                // The controller's error message is logged first, then the reading is stopped and
                // its display cleared.
                errorHandler.OperationDesc(e.Message);
                // Clearing the flag here keeps the background loop from starting a new reading
                // thread at once after the join returns.
                controllerStatusM.IsReadEncoderPositionThreadAlive = false;
                tabView.TabEncoderPositionView.SetPositionText = "";
                errorHandler.OperationDesc(OperationDescription.POSITION_READING_ERROR);
            }
            catch (Exception e)
            {
                // A general exception stops reading but leaves the last position text displayed.
                errorHandler.OperationDesc($"Exception error: {e}");
                controllerStatusM.IsReadEncoderPositionThreadAlive = false;
            }
            // if something wrong or if controllerStatusM.IsReadEncoderPositionThreadAlive == false
            errorHandler.OperationDesc(OperationDescription.POSITION_READING_STOP);
            // Reached after every ending, normal or failed, so the button always returns to its
            // start label.
            tabView.TabEncoderPositionView.SetButtonPositionReadStartText = OperationDescription.BUTTON_TEXT_START_READING;
        }

        /// <summary>
        /// Mirror of the position toggle: turning status reading on first stops position reading.
        /// </summary>
        private void OnButtonReadEncoderStatusClick(object sender, EventArgs e)
        {
            if (controllerStatusM.IsReadEncoderPositionThreadAlive)
            {
                controllerStatusM.IsReadEncoderPositionThreadAlive = false;
            }
            controllerStatusM.IsReadEncoderStatusThreadAlive = !controllerStatusM.IsReadEncoderStatusThreadAlive;
        }

        /// <summary>
        /// Prepares the status tab before the loop: button text, position reference, multiturn
        /// display, then chart axes and graph type from the current combo choices.
        /// </summary>
        private void SetBeginEncoderStatusParameters()
        {
            errorHandler.OperationDesc(OperationDescription.POSITION_READING_START);
            tabView.TabEncStatus.SetButPosReadStartText = OperationDescription.BUTTON_TEXT_STOP_READING;
            // zeroOffset initialising
            controllerFunction.SetPositionFixParameters();

            tabView.TabEncStatus.IsMultiturnPosEnable(bissModel.MTRes != 0);
            // Chart axes are set before the graph is added, and both follow the current combo
            // selections.
            SetGraphChartAreas();
            AddGraph();
        }

        private void ReadEncoderStatus()
        {
            // Tracks whether the error views show a non-zero status, so they are cleared once and
            // not on every good sample.
            var isErrorEncoderStatusParsed = false;
            SetBeginEncoderStatusParameters();
            try
            {
                while (controllerStatusM.IsReadEncoderStatusThreadAlive)
                {
                    var result = controllerFunction.ParseStatusData();
                    // Shows every sample as text with its warning, error and CRC flags, whether or
                    // not a graph is selected.
                    tabView.TabEncStatus.ShowPosition(result.STPosString, result.MTPosString, result.IsPosWarning, result.IsPosError, result.IsCRCError);

                    // errors bit parsing and showing
                    if (result.IsPosError || result.IsPosWarning)
                    {
                        // On a warning or error sample, the full status word is read and shown.
                        // For example, a warning sample shows the status and sets the tracker to
                        // true; the next clean sample zeroes the views and sets it false; later
                        // clean samples skip both.
                        isErrorEncoderStatusParsed = ParseEncoderStatusErrors();
                    }
                    else if (isErrorEncoderStatusParsed)
                    {
                        isErrorEncoderStatusParsed = RemoveEncoderStatusErrors();
                    }

                    // get a temperature data and supply informaion
                    if (IsUpdateTemperatureAndSupplayNeed)
                    {
                        // No sleep in this loop; it runs as fast as the status and graph calls
                        // return.
                        UpdateTemperatureAndSupplay();
                    }

                    //get a position ,speed or amplituda in graph
                    if (controllerStatusM.ShowGraphText != "No graph")
                    {
                        // Graph data is pulled each sample for whichever graph type the combo
                        // selects.
                        ShowChartSeriesOnGraph();
                    }
                }
            }
            catch (LorlaNo.ErrorCodeException e)
            {
                // Unlike position reading, no flag is cleared in the catch blocks; the shared
                // cleanup below does it.
                errorHandler.OperationDesc("Position reading error. " + e.Message);
            }
            catch (Exception e)
            {
                // Both catches fall through to the same cleanup as a normal stop.
                errorHandler.OperationDesc($"Exception error: {e}");
            }
            // clear variable and set not defined value on displayed
            controllerStatusM.IsReadEncoderStatusThreadAlive = RemoveEncoderStatusErrors();
            // Empty strings and false flags blank the status tab's position display.
            tabView.TabEncStatus.ShowPosition("", "", false, false, false);
            errorHandler.OperationDesc(OperationDescription.POSITION_READING_STOP);
            tabView.TabEncStatus.SetButPosReadStartText = OperationDescription.BUTTON_TEXT_START_READING;
        }

        /// <summary>
        /// The model string is matched by substring, and the AksIM and Orbis views are each updated
        /// only when their name is contained. With neither, nothing is shown, but true is still
        /// returned.
        /// </summary>
        private bool ParseEncoderStatusErrors()
        {
            uint status = controllerFunction.ReadEncoderStatus();

            // Contains is case-sensitive, so the model text must match "AksIM" and "Orbis" in this
            // exact case.
            if (controllerStatusM.EncoderModel.Contains("AksIM"))
            {
                tabView.TabEncStatus.IAksimErrorsView.ShowStatus(status);
            }

            if (controllerStatusM.EncoderModel.Contains("Orbis"))
            {
                tabView.TabEncStatus.IOrbisErrorsView.ShowStatus(status);
            }
            // The return value is stored in the tracker in ReadEncoderStatus.
            return true;
        }

        /// <summary>
        /// Shows status 0 in the matching views and always returns false, so callers can use the
        /// result to clear a flag.
        /// </summary>
        private bool RemoveEncoderStatusErrors()
        {
            if (controllerStatusM.EncoderModel.Contains("AksIM"))
            {
                tabView.TabEncStatus.IAksimErrorsView.ShowStatus(0x00);
            }

            if (controllerStatusM.EncoderModel.Contains("Orbis"))
            {
                tabView.TabEncStatus.IOrbisErrorsView.ShowStatus(0x00);
            }
            return false;
        }

        /// <summary>
        /// Branches on the exact combo texts. An unmatched text, including "No graph", draws
        /// nothing.
        /// </summary>
        private void ShowChartSeriesOnGraph()
        {
            if (controllerStatusM.ShowGraphText == "Position")
            {
                var positions = controllerFunction.SetPositionsArray();
                tabView.TabEncStatus.SetPositionChartSeries(positions.YPosArrey, positions.YPosWarningArrey, positions.YPosErrorArrey);
            }
            else if (controllerStatusM.ShowGraphText == "Signal level / Position")
            {
                var positions = controllerFunction.SetPositionsArray();
                // The signal-level graph needs both the position arrays and the amplitude array
                // for the same samples.
                uint[] yAmplitudes = controllerFunction.SetAmplitudeArray();
                tabView.TabEncStatus.SetAmpPosChartSeriesArray(positions.YPosArrey, positions.YPosWarningArrey, positions.YPosErrorArrey, yAmplitudes);
            }
            else if (controllerStatusM.ShowGraphText == "Speed")
            {
                var speeds = controllerFunction.SetSpeedArray();
                tabView.TabEncStatus.SetSpeedChartSeriesArray(speeds);
            }
        }

        private void OnButtonScanClicked(object sender, EventArgs e)
        {
            FindInterfaces();
        }

        /// <summary>
        /// Picking another port in the combo loads that port's stored parameters into
        /// controllerStatusM.
        /// </summary>
        private void CBoxPortVersionDropDownClosed(object sender, EventArgs e)
        {
            InitInterfaceDetectionParameters();
        }

        /// <summary>
        /// Copies the port name, expected part and serial numbers and interface version of the
        /// selected entry, which a later connect will look for.
        /// </summary>
        private void InitInterfaceDetectionParameters()
        {
            try
            {
                //  получаем выбранный индекс из combobox
                int selectedPort = tabView.TabIntStatus.GetcBoxPortVersionSelectedIndex;
                // initialization a connection controllerStatusM.ConnectedInterfacePortName
                controllerStatusM.ConnectedInterfacePortName = serialPort.dictPortParameters[selectedPort].PortName;
                // The same selected index is used as the dictionary key for every field, so all
                // four values come from one entry.
                controllerStatusM.ExpectedResponsePartNumber = serialPort.dictPortParameters[selectedPort].InterfacePartNumber;
                controllerStatusM.ExpectedResponseSerialNumber = serialPort.dictPortParameters[selectedPort].InterfaceSerialNumber;
                controllerStatusM.ConnectionInterfaceID = serialPort.dictPortParameters[selectedPort].InterfaceVersion;
                // The combo is enabled only while disconnected; EventOnIsIntConnectMessage
                // disables it on connect.
                if (!controllerStatusM.IsInterfaceConnected)
                {
                    tabView.TabIntStatus.SetIsCBoxPortVersionEnabled = true;
                }
            }
            catch (KeyNotFoundException )
            {
                // No entry has the selected index as its key, so the combo is disabled until the
                // next scan succeeds.
                tabView.TabIntStatus.SetIsCBoxPortVersionEnabled = false;
                errorHandler.OperationDesc(ErrorDescriptoions.MAJOR_KEY_NOT_FOUND_EXCEPTION_ERROR);
            }
            catch (Exception e)
            {
                // Other failures are logged, and the combo's enabled state is left as it was.
                errorHandler.OperationDesc(ErrorDescriptoions.MAJOR_EXCEPTION_ERROR + e.Message);
            }
        }

        private void OnCBoxSinPosDisplayAsDropDownClosed(object sender, EventArgs e)
        {
            SetGraphChartAreas();
        }

        /// <summary>
        /// Resets zoom, then sets the status chart axes to degrees for "DEG" or to counts up to
        /// STResCount for any other choice.
        /// </summary>
        private void SetGraphChartAreas()
        {
            // zoom reset event
            tabView.TabEncStatus.ZoomResetCurrentChart();
            // The stored display unit is refreshed here too, so the reading code formats positions
            // in the newly chosen unit.
            controllerStatusM.DisplaySTPosAs = tabView.TabEncStatus.GetCBoxSinPosDisplayAsText;
            if (controllerStatusM.DisplaySTPosAs == "DEG")
            {
                tabView.TabEncStatus.SetGraphsPropertiesOnDegrees();
            }
            else
            {
                // Count mode scales the axes to the single-turn resolution from bissModel.
                tabView.TabEncStatus.SetGraphPropertiesOnCount(bissModel.STResCount);
            }
        }

        private void OnCBoxMulPosDisplayAsDropDownClosed(object sender, EventArgs e)
        {
            
            // Only the stored setting changes; the chart is not rebuilt for multiturn display.
            controllerStatusM.DisplayMTPosAs = tabView.TabEncStatus.GetCBoxMulPosDisplayAsText;
        }

        private void OnCBoxNumOfSamplesDropDownClosed(object sender, EventArgs e)
        {
            // zoom reset event
            tabView.TabEncStatus.ZoomResetCurrentChart();
            // A new sample count changes how many values the speed array holds.
            controllerStatusM.NumberOfSamples = tabView.TabEncStatus.GetNumOfSamples();
            // The speed series is rebuilt at once, whatever graph type is selected, so the speed
            // graph shows the new count without waiting for a reading pass.
            var speeds = controllerFunction.SetSpeedArray();
            tabView.TabEncStatus.SetSpeedChartSeriesArray(speeds);
        }

        private void OnCBoxShowGraphDropDownClosed(object sender, EventArgs e)
        {
            AddGraph();
        }

        /// <summary>
        /// Resets zoom, stores the choice and clears the graph before adding the new one, so graph
        /// types never stack.
        /// </summary>
        private void AddGraph()
        {
            tabView.TabEncStatus.ZoomResetCurrentChart();
            controllerStatusM.ShowGraphText = tabView.TabEncStatus.GetcBoxShowGraphText;
            tabView.TabEncStatus.TabEncStatusClearGraph();
            // No default case: "No graph" or any unknown text leaves the graph empty after the
            // clear.
            switch (controllerStatusM.ShowGraphText)
            {
                case "Position":
                    tabView.TabEncStatus.AddPositionGraph();
                    break;
                case "Signal level / Position":
                    tabView.TabEncStatus.AddAmplitudePositionGraph();
                    break;
                case "Speed":
                    tabView.TabEncStatus.AddSpeedGraph();
                    break;
            }
        }

        /// <summary>
        /// Each configuration button only queues a command flag; the background loop runs it after
        /// OnEventRise stops any reading.
        /// </summary>
        private void OnButFactoryResetClicked(object sender, EventArgs e)
        {
            controllerStatusM.IsEncoderResetEventRise = true;
            // Stopping reading is what frees the background loop from its join, so it can reach
            // the queued command.
            OnEventRise();
        }

        private void OnButSetZeroPosClick(object sender, EventArgs e)
        {
            controllerStatusM.IsEncoderSetZeroOffsetEventRise = true;
            OnEventRise();
        }
        
        private void OnButSelfCalibrationClicked(object sender, EventArgs e)
        {
            controllerStatusM.IsSelfCalibrationEventRise = true;
            OnEventRise();
        }

        private void OnbutSetMultiturnCouVClicked(object sender, EventArgs e)
        {
            controllerStatusM.IsMultiturnCounterPresetEventRise = true;
            OnEventRise();
        }

        /// <summary>
        /// Validates on each edit with the same 0 to 65535 rule the loop uses; an invalid value
        /// disables the Set button.
        /// </summary>
        private void OnTBoxMTCounterInputValueChanged(object sender, EventArgs e)
        {
            var mtCounter = tabView.TabEncConfig.GetTBoxMTCounterInputValue;
            if (uint.TryParse(mtCounter, out uint numMTpresset) && numMTpresset >= 0 && numMTpresset <= 65535 && bissModel.MTRes >= 0)
            {
                tabView.TabEncConfig.IsbutSetMultiturnCouPEnable = true;
            }
            else
            {
                tabView.TabEncConfig.IsbutSetMultiturnCouPEnable = false;
                // An empty box disables the button silently, so clearing the text before typing a
                // new value shows no error.
                if (mtCounter != string.Empty)
                {
                    errorHandler.ShowMessageBox(ErrorDescriptoions.MULTITURN_COUNTER_PRESET_VALUE_ERROR);
                }
            }
        }

        /// <summary>
        /// Shows the wait cursor and clears both reading flags; the cursor stays until OnEventEnd
        /// runs after the command.
        /// </summary>
        private void OnEventRise()
        {
            mainFormView.SetUseWaitCursor = true;
            if (controllerStatusM.IsReadEncoderStatusThreadAlive)
            {
                controllerStatusM.IsReadEncoderStatusThreadAlive = false;
            }
            if (controllerStatusM.IsReadEncoderPositionThreadAlive)
            {
                controllerStatusM.IsReadEncoderPositionThreadAlive = false;
            }
        }

        /// <summary>
        /// Runs on the background thread after each command: refreshes the data sheets, then turns
        /// the wait cursor off between setting and clearing BringToTopMost.
        /// </summary>
        private void OnEventEnd()
        {
            AddDataSheeds();
            mainFormView.BringToTopMost = true;
            mainFormView.SetUseWaitCursor = false;
            mainFormView.BringToTopMost = false;
        }

        /// <summary>
        /// Blanks the status position, clears the controller's lists, then fills the three data
        /// sheet grids from bissModel.
        /// </summary>
        private void AddDataSheeds()
        {
            tabView.TabEncStatus.ShowPosition("", "", false, false, false);
            controllerFunction.ClearAllList();
            tabView.TabDataSheedsView.TabGeneralDS.AddDataGridViewGeneral(bissModel.GeneralDataList);
            tabView.TabDataSheedsView.TabEDSCommonPart.AddDataGridViewEDSCommonPart(bissModel.BiSS_EDS_Common_Part_str);
            tabView.TabDataSheedsView.TabEDSStandartProfile.AddDataGridViewEDSStadProf(bissModel.BiSS_EDS_Standart_Profile);
        }


        private void OnStatusChange()
        {
            // Each message type maps to one view update; the handlers read the current values from
            // controllerStatusM, not from the message.
            EventAggregator.Instance.Subscribe<IsIntConnectMessage>(e =>
            {
                EventOnIsIntConnectMessage();
            });

            EventAggregator.Instance.Subscribe<IsEncConnectMessage>(e =>
            {
                EventOnIsEncConnectMessage();
            });

            EventAggregator.Instance.Subscribe<IsPositionThreadAlive>(e =>
            {
                EventOnIsPositionThreadAlive();
            });

            EventAggregator.Instance.Subscribe<CheckConnectionMessage>(e =>
            {
                // A CheckConnectionMessage triggers an interface check directly from the handler,
                // outside the background loop.
                controllerFunction.InterfaceCheckConnection();
            });

            EventAggregator.Instance.Subscribe<LogTextMessage>(e =>
            {
                // The log text is taken from controllerStatusM, so the message itself carries no
                // payload here.
                statusBarView.StatusBarLog = controllerStatusM.LogText;
            });

            EventAggregator.Instance.Subscribe<IsInterfaceOutputPowerOn>(e =>
            {
                EventOnIsInterfaceOutputPowerOn();
            });

            EventAggregator.Instance.Subscribe<ChangeProgressBar>(e =>
            {
                EventOnProgressBarChange();
            });
        }

        /// <summary>
        /// Scan and port selection are enabled only while disconnected, which keeps the port from
        /// changing during a session.
        /// </summary>
        private void EventOnIsIntConnectMessage()
        {
            tabView.TabIntStatus.SetIsButScanEnabled = !controllerStatusM.IsInterfaceConnected;
            tabView.TabIntStatus.SetIsCBoxPortVersionEnabled = !controllerStatusM.IsInterfaceConnected;
            statusBarView.SetIntStatusLab(controllerStatusM.IsInterfaceConnected, controllerStatusM.InterfaceModel);
            if (!controllerStatusM.IsInterfaceConnected)
            {
                // On disconnect, the detecting counter restarts from zero for the next connection.
                controllerStatusM.DetectingCounter = 0;
            }
        }
        
        private void EventOnIsInterfaceOutputPowerOn()
        {
            statusBarView.SetPowerOnStatus = controllerStatusM.IsPowerOn;
        }

        private void EventOnIsEncConnectMessage()
        {
            // The connection state is read once so every view below is updated from the same
            // value.
            var isConnected = controllerStatusM.IsEncoderConnected;
            statusBarView.SetEncStatusLab(isConnected, controllerStatusM.EncoderModel);
            // The multiturn flag lets the config tab enable multiturn-only buttons when MTRes is
            // non-zero.
            tabView.TabEncConfig.AreButtonsEnable(isConnected, bissModel.MTRes != 0);
            tabView.TabEncoderPositionView.IsPositionReadingButtonEnable = isConnected;
            tabView.TabCalibrationView.AreButtonsEnable(isConnected);
            // если use wait вызывали , то для разблокировки покаывания данных
            if (isConnected)
            {
                // On connect, the data sheets are loaded and the position reference is reset for
                // the new encoder.
                AddDataSheeds();
                tabView.TabEncStatus.SetEncoderErrorsView(controllerStatusM.EncoderModel);
                controllerFunction.SetPositionFixParameters();
            }
            else
            {
                // Clearing the model makes the "AksIM" and "Orbis" substring checks in later error
                // handling match nothing.
                controllerStatusM.EncoderModel= string.Empty;
                tabView.TabDataSheedsView.TabGeneralDS.ClearDataGridViewGeneralRows();
                tabView.TabDataSheedsView.TabEDSCommonPart.ClearDataGridViewEDSCommonPartRows();
                tabView.TabDataSheedsView.TabEDSStandartProfile.ClearDataGridViewEDSStadProfRows();
                tabView.TabEncoderPositionView.DoubleChartPosition.ClearSeriesYpoints();
                tabView.TabEncStatus.TabEncStatusClearGraph();
            }
            // Runs in both branches; after a disconnect it receives the just-cleared empty model.
            tabView.TabEncStatus.SetEncoderErrorsView(controllerStatusM.EncoderModel);
            tabView.TabEncStatus.IsButPosReadStartsEnabled = isConnected;
            // The position chart's Y range is set to the single-turn count on every encoder status
            // change, whether connected or not.
            tabView.TabEncoderPositionView.DoubleChartPosition.SetChartAreasAxisYMaximum = bissModel.STResCount;
            
        }

        private void EventOnIsPositionThreadAlive()
        {
            // The status bar shows reading as active while either reading flag is set.
            statusBarView.PositionReadingStatus = (controllerStatusM.IsReadEncoderStatusThreadAlive || controllerStatusM.IsReadEncoderPositionThreadAlive);
            tabView.TabEncStatus.ShowPosition("", "", false, false, false);
            tabView.TabEncoderPositionView.SetPositionText = "";

        }

        private void EventOnProgressBarChange()
        {
            // The value comes from controllerStatusM, which the publisher updates before sending
            // the message.
            statusBarView.ProgressBarStatus = controllerStatusM.ProgresBarStatusValue;
        }
    }
}
