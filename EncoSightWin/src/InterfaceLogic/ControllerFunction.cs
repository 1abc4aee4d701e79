/*
 * Drives a connection interface and the encoder attached to it. It opens and powers the interface,
 * detects the encoder by its part number, decodes position frames and keeps rolling sample
 * histories for charts, and runs encoder actions such as zero offset and self-calibration. Shared
 * state lives in ControllerStatusM (connection and power flags, display modes, sample count, log
 * text, progress) and in BissModel (part number, serial number, resolutions). Calls must come in
 * order: InterfaceConnect creates connInt, DetectConnectEncoder sets EncClassHandle, and
 * SetPositionFixParameters must run before any position parsing because the bit shifts use the
 * resolutions it copies. Most methods catch their own exceptions and report them through
 * ErrorHandler; ReadEncoderStatus, ParseEncoderPosition and ParseStatusData let exceptions reach
 * the caller.
 */
using EncoSightWin.EncoderLogic;
using EncoSightWin.Models;
using LorlaNo;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace EncoSightWin.InterfaceLogic
{
    class ControllerFunction : IControllerFunction
    {
        #region data members

        readonly ControllerStatusM controllerStatusM;
        readonly ErrorHandler errorHandler;
        /// <summary>
        /// Replaced by a new instance on every InterfaceConnect and null until the first one, so
        /// calls made before connecting fail with a null reference inside their own catch blocks,
        /// or reach the caller for ParseEncoderPosition.
        /// </summary>
        ConnInt connInt;


        // Encoder class object handler
        public BissBase EncClassHandle;

        // Encoder parameter model
        readonly BissModel bissModel;

        /// <summary>
        /// Widths of the two error/warning bits and six CRC bits that follow the multiturn and
        /// single-turn fields in every position frame.
        /// </summary>
        int EWRes = 2;
        int CRCRes = 6;
        /// <summary>
        /// Count of the low frame bits below the CRC that carry no data; SetPositionFixParameters
        /// derives it so that each field is right-aligned after shifting.
        /// </summary>
        int UnusedLowerBits { get; set; }
        int MTResCount { get; set; }
        int MTRes { get; set; }
        int STRes { get; set; }

        /// <summary>
        /// The Count lists and the Degrees lists hold the same samples in counts and in whole
        /// degrees; every list gets one entry per sample, so they stay index-aligned.
        /// </summary>
        List<uint> singleTurnPosListCount = new List<uint>(10000);
        /// <summary>
        /// Flag lists: for each sample they store the value when the error flag (this list) or the
        /// warning flag (next list) is set, and uint.MaxValue otherwise, so their length always
        /// matches the position list.
        /// </summary>
        List<uint> singleTurnPosErrorListCount = new List<uint>(10000);
        List<uint> singleTurnPosWarningListCount = new List<uint>(10000);

        /// <summary>
        /// The same samples as the Count lists, converted to whole degrees.
        /// </summary>
        List<uint> singleTurnPosListDegrees = new List<uint>(10000);
        List<uint> singleTurnPosErrorListDegrees = new List<uint>(10000);
        List<uint> singleTurnPosWarningListDegrees = new List<uint>(10000);

        /// <summary>
        /// Truncated square root of each signal level reading.
        /// </summary>
        List<uint> signalAmplitudeList = new List<uint>(10000);

        /// <summary>
        /// Speed per sample, as returned by GetEncoderSpeed.
        /// </summary>
        List<int> speedList = new List<int>(10000);

        /// <summary>
        /// Raw 64-bit frame from the last ParseEncoderPosition call; every field is cut out of it
        /// by shifting.
        /// </summary>
        ulong PositionFrame { get; set; }

        #endregion data members

        /// <summary>
        /// Keeps references to the shared status model, logger and encoder parameters; connInt and
        /// EncClassHandle stay null until InterfaceConnect and encoder detection set them.
        /// </summary>
        public ControllerFunction(ControllerStatusM controllerStatusM, ErrorHandler errorHandler, BissModel bissModel)
        {
            this.controllerStatusM = controllerStatusM;
            this.bissModel = bissModel;
            this.errorHandler = errorHandler;
        }


        #region public methods

        /// <summary>
        /// Interface connect
        /// </summary>
        public void InterfaceConnect()
        {
            errorHandler.OperationDesc(OperationDescription.INTERFACE_CONNECT_START);

            // A new ConnInt is created and the model text is reset on every call, so a failed
            // attempt leaves InterfaceModel empty.
            connInt = new ConnInt();
            controllerStatusM.InterfaceModel = "";

            try
            {
                connInt.OpenInterface(controllerStatusM.ConnectionInterfaceID, controllerStatusM.ExpectedResponseSerialNumber);
                errorHandler.HandleErrorLog(0, OperationDescription.INTERFACE_CONNECTED);
                // A connection box ID gets its own setup sequence; any other ID builds the model
                // text from the ID's first seven characters plus the expected part number.
                if (controllerStatusM.ConnectionInterfaceID.Contains("Connection Box"))
                {
                    controllerStatusM.InterfaceModel = controllerStatusM.ConnectionInterfaceID;
                    connInt.SetEncoderCommunication();
                    connInt.WriteAscii("Yl");
                }
                else
                {
                    // An ID shorter than seven characters makes Substring throw; the general catch
                    // logs it and IsInterfaceConnected stays false.
                    controllerStatusM.InterfaceModel = controllerStatusM.ConnectionInterfaceID.Substring(0, 7) + " " + controllerStatusM.ExpectedResponsePartNumber;
                }
                // Set only after the open and setup calls succeed; the output is then powered on
                // straight away.
                controllerStatusM.IsInterfaceConnected = true;

                InterfaceOutputPowerOn();
            }
            catch (KeyNotFoundException)
            {
                // Failures are only logged and never rethrown, so callers read
                // IsInterfaceConnected to learn the outcome.
                errorHandler.OperationDesc(ErrorDescriptoions.MAJOR_KEY_NOT_FOUND_EXCEPTION_ERROR);
            }
            catch (SEHException)
            {
                errorHandler.OperationDesc(ErrorDescriptoions.MAJOR_SEH_EXCEPTION_ERROR);
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.OperationDesc(ee.Message + OperationDescription.INTERFACE_CONNECTED);
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.INTERFACE_CONNECTED);
            }

            errorHandler.OperationDesc(OperationDescription.INTERFACE_CONNECT_FINISH);
        }


        /// <summary>
        /// Connection ceck-en
        /// </summary>
        public void InterfaceCheckConnection()
        {
            try
            {
                // The serial number read from the interface must match the one requested at
                // connect time; a mismatch, or any exception from the read, tears the connection
                // down.
                if (controllerStatusM.ExpectedResponseSerialNumber != connInt.GetInterfaceSerialString())
                {
                    InterfaceDisconnect();
                }
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.OperationDesc(ee.Message + OperationDescription.INTERFACE_CONNECTED);
                InterfaceDisconnect();
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.INTERFACE_CONNECTED);
                InterfaceDisconnect();
            }
        }

        /// <summary>
        /// Close interface
        /// </summary>
        public void InterfaceDisconnect()
        {
            errorHandler.OperationDesc(OperationDescription.INTERFACE_DISCONNECT_START);
            // The connected flag is cleared first. The output is then powered off, which also
            // clears the reader flags and drops the encoder, and only after that is the handle
            // disposed, because power-off still needs connInt.
            controllerStatusM.IsInterfaceConnected = false;

            InterfaceOutputPowerOff();

            try
            {
                connInt.Dispose();
                errorHandler.HandleErrorLog(0, OperationDescription.INTERFACE_DISCONNECTED);
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.OperationDesc(ee.Message + OperationDescription.INTERFACE_DISCONNECTED);
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.INTERFACE_DISCONNECTED);
            }
            errorHandler.OperationDesc(OperationDescription.INTERFACE_DISCONNECT_FINISH);
        }

        /// <summary>
        /// Power ON
        /// </summary>
        public void InterfaceOutputPowerOn()
        {
            try
            {
                errorHandler.OperationDesc(OperationDescription.ENCODER_POWER_ON_START);
                connInt.InterfaceOutputPowerOn();
                // IsPowerOn becomes true only after the call returns and the 200 ms wait has
                // passed; if the call throws, the flag keeps its previous value.
                Thread.Sleep(200);
                controllerStatusM.IsPowerOn = true;
                errorHandler.HandleErrorLog(0, OperationDescription.ENCODER_POWER_ON);
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.OperationDesc(ee.Message + OperationDescription.ENCODER_POWER_ON);
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.ENCODER_POWER_ON);
            }
            errorHandler.OperationDesc(OperationDescription.ENCODER_POWER_ON_FINISH);
        }

        /// <summary>
        /// Power OFF
        /// </summary>
        public void InterfaceOutputPowerOff()
        {
            errorHandler.OperationDesc(OperationDescription.ENCODER_POWER_OFF_START);
            // IsPowerOn and both reader-thread flags are cleared before the 400 ms wait; the
            // encoder and the output are shut down after it.
            controllerStatusM.IsPowerOn = false;

            if (controllerStatusM.IsReadEncoderStatusThreadAlive)
            {
                controllerStatusM.IsReadEncoderStatusThreadAlive = false;
            }

            if (controllerStatusM.IsReadEncoderPositionThreadAlive)
            {
                controllerStatusM.IsReadEncoderPositionThreadAlive = false;
            }

            Thread.Sleep(400);

            // An attached encoder is disposed before the output power is cut.
            if (controllerStatusM.IsEncoderConnected)
            {
                EncoderDisconnect();
            }

            try
            {
                connInt.InterfaceOutputPowerOff();
                errorHandler.HandleErrorLog(0, OperationDescription.ENCODER_POWER_OFF);
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.OperationDesc(ee.Message + OperationDescription.ENCODER_POWER_OFF);
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.ENCODER_POWER_OFF);
            }
            errorHandler.OperationDesc(OperationDescription.ENCODER_POWER_OFF_FINISH);
        }

        /// <summary>
        /// Read interface supply
        /// </summary>
        /// <returns></returns>
        public string ReadInterfaceSupplyInfo()
        {

            uint voltage = 0;
            uint current = 0;

            try
            {
                // The call fills current first and voltage second, by reference, but the text
                // shows voltage first; for example 5000 and 120 give "5000 mV 120 mA". Any failure
                // returns an empty string.
                connInt.CON_GetSupplyInfo(ref current, ref voltage);
                return voltage.ToString() + " mV " + current.ToString() + " mA";
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.OperationDesc(ee.Message + OperationDescription.READ_INTERFACE_SUPPLY);
                return "";
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.READ_INTERFACE_SUPPLY);
                return "";
            }
        }


        /// <summary>
        /// Detect encoder
        /// </summary>
        public void DetectConnectEncoder()
        {
            try
            {
                // DetectingCounter stays 1 after a failed open, so repeated detection attempts log
                // the detecting message only once, until an open succeeds and resets the counter
                // to 0.
                if (controllerStatusM.DetectingCounter == 0)
                {
                    errorHandler.OperationDesc(OperationDescription.DETECTING_ENCODER);
                }

                // A generic BissBase is opened only to read the part number. The using block
                // disposes it before the specific encoder class opens the encoder again.
                using (BissBase bissGeneric = new BissBase(bissModel))
                {
                    try
                    {
                        bissModel.RLsPartNumber = bissGeneric.ENC_OpenEncoder(connInt.ConnIntPointer);
                        controllerStatusM.DetectingCounter = 0;
                    }
                    catch (Exception)
                    {
                        // A failed open sets the counter to 1 and skips the assignment, so
                        // RLsPartNumber keeps its earlier value for the letter check below.
                        controllerStatusM.DetectingCounter = 1;
                    }
                }

                // The first letter of the part number picks the class: "B" opens an OrbisEncoder
                // and "M" an AksIMEncoder, while any other letter sets nothing. A null or empty
                // part number makes Substring throw, and the empty catch swallows it.
                if (bissModel.RLsPartNumber.Substring(0, 1) == "B")
                {
                    EncClassHandle = new OrbisEncoder(bissModel);
                    OpenConnectionWithEncoder("Orbis");
                }
                else if (bissModel.RLsPartNumber.Substring(0, 1) == "M")
                {
                    EncClassHandle = new AksIMEncoder(bissModel);
                    OpenConnectionWithEncoder("AksIM");
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// Reopens with the specific class and loads its parameters; any failure is swallowed,
        /// the handle is closed and IsEncoderConnected stays false.
        /// </summary>
        public void OpenConnectionWithEncoder(string encoderBaseName)
        {
            try
            {
                // The part number read through the specific class replaces the generic one.
                // IsEncoderConnected and the log entry follow only after the serial number and the
                // parameters have also been read.
                bissModel.RLsPartNumber = EncClassHandle.ENC_OpenEncoder(connInt.ConnIntPointer);
                bissModel.RlsSerialNumber = EncClassHandle.ENC_BISS_ReadRlsSerialNumber();
                EncClassHandle.GetEncoderParametersStr();
                controllerStatusM.EncoderModel = encoderBaseName + " SN: " + bissModel.RlsSerialNumber;
                controllerStatusM.IsEncoderConnected = true;
                errorHandler.HandleErrorLog(0, "Encoder detected: " + controllerStatusM.EncoderModel + ".");
            }
            catch
            {
                EncClassHandle.Dispose();
            }
        }

        /// <summary>
        /// Encoder disconnectd
        /// </summary>
        public void EncoderDisconnect()
        {
            errorHandler.OperationDesc(OperationDescription.ENCODER_DISCONNECTED_START);
            // Cleared before disposing, so the flag is false even when Dispose throws.
            controllerStatusM.IsEncoderConnected = false;
            try
            {
                EncClassHandle.Dispose();
                errorHandler.HandleErrorLog(0, OperationDescription.ENCODER_DISCONNECTED);
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.OperationDesc(ee.Message + OperationDescription.ENCODER_DISCONNECTED);
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.ENCODER_DISCONNECTED);
            }
            errorHandler.OperationDesc(OperationDescription.ENCODER_DISCONNECT_FINISH);
        }

        /// <summary>
        /// Encoder connection check
        /// </summary>
        public void EncoderCheckConnection()
        {
            try
            {
                // The part number read now must equal the one stored at connect time; a mismatch,
                // or any exception, disconnects the encoder.
                if (bissModel.RLsPartNumber != EncClassHandle.ENC_BISS_ReadRlsPartNumber())
                {
                    EncoderDisconnect();
                }
            }
            catch (ErrorCodeException ee)
            {
                EncoderDisconnect();
                errorHandler.OperationDesc(ee.Message + OperationDescription.ENCODER_CONNECTED);
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.ENCODER_CONNECTED);
                EncoderDisconnect();
            }
        }

        /// <summary>
        /// Read temperature
        /// </summary>
        /// <returns></returns>
        public string ReadTemperature()
        {
            string encoderTemperature;
            try
            {
                int temperature = EncClassHandle.ENC_BISS_ReadRlsTemperature();
                // Part numbers starting with "B" report tenths of a degree, so 253 becomes
                // "25.3°C", with the decimal separator taken from the current culture; all other
                // encoders report whole degrees.
                if (bissModel.RLsPartNumber.Substring(0, 1) == "B")
                {
                    encoderTemperature = ((double)temperature / 10).ToString() + "°C";
                }
                else
                {
                    encoderTemperature = temperature.ToString() + "°C";
                }
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.OperationDesc(ee.Message + OperationDescription.READ_ENCODER_TEMPERATURE);
                // A failed read returns an empty string.
                encoderTemperature = "";
            }
            catch (Exception e)
            {
                errorHandler.OperationDesc(e.ToString() + OperationDescription.READ_ENCODER_TEMPERATURE);
                encoderTemperature = "";
            }
            return encoderTemperature;
        }

        /// <summary>
        /// Read Encoder Status
        /// </summary>
        /// <returns></returns>
        public uint ReadEncoderStatus()
        {
            // There is no try/catch here, so exceptions, including the null reference when no
            // encoder has been detected, reach the caller.
            return EncClassHandle.ENC_BISS_ReadEncoderStatus();
        }


        #region Encoder Position methods

        /// <summary>
        /// Set paramets for parsing encoder position
        /// </summary>
        public void SetPositionFixParameters()
        {
            // Must run after the encoder parameters are loaded and before any position parsing,
            // because the shifts in ParseEncoderPosition read these properties.
            STRes = bissModel.STRes;
            MTRes = bissModel.MTRes;
            // Fills the rest of the 64-bit frame: STRes 18 and MTRes 16 give 64-18-16-2-6 = 22
            // unused low bits.
            UnusedLowerBits = 64 - STRes - MTRes - EWRes - CRCRes;
            // Number of multiturn counts; STRes and MTRes must add up to no more than 56, or the
            // shifts below go wrong.
            MTResCount = (int)Math.Pow(2, MTRes);

            // Stored samples are dropped because the degree lists were computed with the previous
            // STRes.
            ClearAllList();
        }

        /// <summary>
        /// Clear all list
        /// </summary>
        public void ClearAllList()
        {
            // All eight lists are cleared together so that they stay index-aligned.
            singleTurnPosListCount.Clear();
            singleTurnPosErrorListCount.Clear();
            singleTurnPosWarningListCount.Clear();

            singleTurnPosListDegrees.Clear();
            singleTurnPosErrorListDegrees.Clear();
            singleTurnPosWarningListDegrees.Clear();

            signalAmplitudeList.Clear();
            speedList.Clear();
        }

        /// <summary>
        /// Parse encoder position
        /// </summary>
        /// <returns></returns>
        public Result ParseEncoderPosition()
        {
            // The frame is MSB-aligned: multiturn bits on top, then the single-turn bits, the two
            // error/warning bits, the six CRC bits and the unused low bits. Each field is cut out
            // by shifting left past the fields above it and then right past everything below it.
            PositionFrame = connInt.ReadPositionFrame();
            uint MTPos = 0;
            // With MTRes 0 this shift count would be 64, which C# masks to 0 for a ulong, so the
            // whole frame would come back; the guard keeps the multiturn value at 0 instead.
            if (MTRes != 0)
            {
                MTPos = (uint)(PositionFrame >> (STRes + EWRes + CRCRes + UnusedLowerBits));
            }
            // Example with MTRes 16, STRes 18 and 22 unused bits: the left shift by 16 drops the
            // multiturn bits, and the right shift by 46 leaves the 18 single-turn bits.
            uint STPos = (uint)(PositionFrame << (MTRes) >> (MTRes + EWRes + CRCRes + UnusedLowerBits));

            // Leaves the two error/warning bits; in the same example that is a left shift by 34,
            // then a right shift by 62.
            uint WPos = (uint)(PositionFrame << (MTRes + STRes) >> (MTRes + STRes + CRCRes + UnusedLowerBits));

            // The upper of the two bits is read as the warning bit, and the lower one, isolated by
            // shifting the uint left and then right by 31, as the error bit.
            uint WPosWarning = WPos >> 1;
            uint WPosError = WPos << 31 >> 31;

            // Leaves the six CRC bits; in the same example that is a left shift by 36, then a
            // right shift by 58.
            uint CPos = (uint)(PositionFrame << (MTRes + STRes + EWRes) >> (MTRes + STRes + EWRes + UnusedLowerBits));

            // The bits the CRC covers: multiturn, single-turn and error/warning, which is
            // everything above the CRC field.
            long dataBits = (long)(PositionFrame >> (CRCRes + UnusedLowerBits));


            // Both flags are active-low: a 0 bit sets the flag and a 1 bit clears it.
            bool isPositionWarning = WPosWarning > 0 ? false : true;
            bool isPositionError = WPosError > 0 ? false : true;

            // The binary strings drop leading zeros. That does not change the result, because a
            // CRC register that starts at zero stays zero while zeros are shifted in.
            bool isCRCError = CheckCRC(Convert.ToString(dataBits, 2), Convert.ToString(CPos, 2));

            string posString;

            if (MTRes != 0)
            {
                // A turn holds 2^STRes single-turn counts. Example: STRes 2, MTPos 3 and STPos 1
                // give 3*4+1 = 13.
                posString = (((ulong)MTPos << STRes) + STPos).ToString();
            }
            else
            {
                posString = STPos.ToString();
            }


            return new Result(STPos, MTPos, isPositionError, isPositionWarning, isCRCError, posString);
        }


        /// <summary>
        /// CRC check
        /// </summary>
        /// <param name="stringBinarydataToCheckCRC"></param>
        /// <param name="stringBinaryPositionCRC"></param>
        /// <returns></returns>
        private bool CheckCRC(string stringBinarydataToCheckCRC, string stringBinaryPositionCRC)
        {
            // Computes a bit-serial CRC over a string of '0' and '1' characters, most significant
            // bit first, using a six-stage register held as chars; it returns true when the
            // computed CRC differs from the received one.
            char[] checkCRC_x = new char[6];
            char[] checkCRC_a = new char[7] { '0', '0', '0', '0', '0', '0', '0' };
            char checkCRC_cb = '0';
            string checkString = stringBinarydataToCheckCRC;
            for (int checkCounter = 0; checkCounter < checkString.Length; checkCounter++)
            {
                // The feedback is the incoming bit XOR the top stage; it goes into stage 0 and is
                // XORed into stage 1, which gives the polynomial x^6 + x + 1.
                checkCRC_cb = (checkString[checkCounter] == '1') != (checkCRC_a[5] == '1') ? '1' : '0';
                checkCRC_a[5] = checkCRC_a[4];
                checkCRC_a[4] = checkCRC_a[3];
                checkCRC_a[3] = checkCRC_a[2];
                checkCRC_a[2] = checkCRC_a[1];
                checkCRC_a[1] = (checkCRC_a[0] == '1') != (checkCRC_cb == '1') ? '1' : '0';
                checkCRC_a[0] = checkCRC_cb;
            }
            // The final register is inverted and written out with stage 5 first, so the text reads
            // most significant bit first.
            for (int checkCounter = 0; checkCounter < 6; checkCounter++)
            {
                checkCRC_x[5 - checkCounter] = checkCRC_a[checkCounter] == '1' ? '0' : '1';
            }
            // Both strings are parsed as decimal numbers, so leading zeros on either side are
            // ignored and "000101" equals "101"; any difference counts as a CRC error.
            if (Convert.ToInt32(new string(checkCRC_x)) != Convert.ToInt32(stringBinaryPositionCRC))
            {
                return true;
            }
            return false;
        }

        #endregion

        #region Display parse methods

        /// <summary>
        /// Data for display
        /// </summary>
        /// <returns></returns>
        public Result ParseStatusData()
        {
            // Reads a new frame, adds display strings, the signal level and the speed, and appends
            // one entry to every history list; nothing here catches exceptions.
            Result result = ParseEncoderPosition();


            // Result is a struct, so these assignments change this local copy, which is the one
            // returned.
            result.STPosString = DisplayPositionAs(result.STPos, STRes, controllerStatusM.DisplaySTPosAs);
            result.MTPosString = DisplayPositionAs(result.MTPos, MTRes, controllerStatusM.DisplayMTPosAs);

            uint signalLevel = EncClassHandle.ENC_BISS_ReadRlsSignalLevel();
            int speed = EncClassHandle.GetEncoderSpeed();


            // Gives whole degrees, truncated: with STRes 18, STPos 65536 gives 360*65536/262144 =
            // 90.
            uint degreesPosition = (uint)(360d * result.STPos / (1 << STRes));

            // Removing one entry before adding keeps every list at no more than 10001 samples: at
            // 10000 entries nothing is removed, and at 10001 the oldest goes before the new one is
            // added.
            if (singleTurnPosListCount.Count > 10000)
            {
                singleTurnPosListCount.RemoveAt(0);
                singleTurnPosWarningListCount.RemoveAt(0);
                singleTurnPosErrorListCount.RemoveAt(0);

                singleTurnPosListDegrees.RemoveAt(0);
                singleTurnPosErrorListDegrees.RemoveAt(0);
                singleTurnPosWarningListDegrees.RemoveAt(0);

                signalAmplitudeList.RemoveAt(0);
                speedList.RemoveAt(0);
            }

            singleTurnPosListCount.Add(result.STPos);
            singleTurnPosWarningListCount.Add(result.IsPosWarning ? result.STPos : uint.MaxValue);
            singleTurnPosErrorListCount.Add(result.IsPosError ? result.STPos : uint.MaxValue);

            singleTurnPosListDegrees.Add(degreesPosition);
            singleTurnPosWarningListDegrees.Add(result.IsPosWarning ? degreesPosition : uint.MaxValue);
            singleTurnPosErrorListDegrees.Add(result.IsPosError ? degreesPosition : uint.MaxValue);

            // For example, a level of 1000 is stored as 31.
            signalAmplitudeList.Add((uint)(Math.Sqrt(signalLevel)));

            speedList.Add(speed);

            return result;
        }

        /// <summary>
        /// Position array for control distance chart
        /// </summary>
        /// <returns></returns>
        public Result SetPositionsArray()
        {

            uint[] singleTurnPosListArray;
            uint[] singleTurnSPosErrorListArray;
            uint[] singleTurnPosWarningListArray;

            // The degree lists are used only for "DEG"; every other display mode takes the count
            // lists.
            if (controllerStatusM.DisplaySTPosAs == "DEG")
            {
                // Takes the last NumberOfSamples entries: with 10001 stored and 500 requested,
                // 9501 are skipped; when fewer are stored than requested, nothing is skipped.
                singleTurnPosListArray = singleTurnPosListDegrees.Skip(Math.Max(0, singleTurnPosListDegrees.Count() - controllerStatusM.NumberOfSamples)).ToArray();
                singleTurnSPosErrorListArray = singleTurnPosErrorListDegrees.Skip(Math.Max(0, singleTurnPosErrorListDegrees.Count() - controllerStatusM.NumberOfSamples)).ToArray();
                singleTurnPosWarningListArray = singleTurnPosWarningListDegrees.Skip(Math.Max(0, singleTurnPosWarningListDegrees.Count() - controllerStatusM.NumberOfSamples)).ToArray();
            }
            else
            {
                singleTurnPosListArray = singleTurnPosListCount.Skip(Math.Max(0, singleTurnPosListCount.Count() - controllerStatusM.NumberOfSamples)).ToArray();
                // The skip count comes from the position list; the flag lists have the same
                // length, so all three arrays line up.
                singleTurnSPosErrorListArray = singleTurnPosErrorListCount.Skip(Math.Max(0, singleTurnPosListCount.Count() - controllerStatusM.NumberOfSamples)).ToArray();
                singleTurnPosWarningListArray = singleTurnPosWarningListCount.Skip(Math.Max(0, singleTurnPosListCount.Count() - controllerStatusM.NumberOfSamples)).ToArray();
            }
            return new Result(singleTurnPosListArray, singleTurnSPosErrorListArray, singleTurnPosWarningListArray);
        }

        /// <summary>
        /// Set amplitude array
        /// </summary>
        /// <returns></returns>
        public uint[] SetAmplitudeArray()
        {
            return signalAmplitudeList.Skip(Math.Max(0, signalAmplitudeList.Count() - controllerStatusM.NumberOfSamples)).ToArray();
        }

        /// <summary>
        /// Set speed amplitude array
        /// </summary>
        /// <returns></returns>
        public int[] SetSpeedArray()
        {
            // Uses the amplitude list's count for the skip, which equals the speed list's count
            // because both lists grow and shrink together.
            return speedList.Skip(Math.Max(0, signalAmplitudeList.Count() - controllerStatusM.NumberOfSamples)).ToArray();
        }

        #endregion

        #region Display methods

        /// <summary>
        /// Display position as decimal or binary value and add leading zeros for binary.
        /// </summary>
        /// <param name="position"></param>
        /// <param name="resolution"></param>
        /// <param name="displayPosAs"></param>
        /// <returns></returns>
        private string DisplayPositionAs(uint position, int resolution, string displayPosAs)
        {
            string valueString = "";
            // "DEC" right-aligns the value in 7 characters, "DEG" scales it to degrees with three
            // decimals, "HEX" gives uppercase hex right-aligned in 5, and any other mode falls
            // through to binary.
            if (displayPosAs == "DEC")
            {
                valueString = $"{position,7}";
            }
            else if (displayPosAs == "DEG")
            {
                double tempResult = position;
                // For resolution 2, position 1 gives 360*1/4 = 90, shown padded to 7 characters as
                // " 90.000 °" with an invariant decimal point.
                tempResult = 360 * tempResult / (1 << resolution);
                tempResult = Math.Round(tempResult, 4);
                valueString = $"{tempResult.ToString("0.000", CultureInfo.InvariantCulture),7:F3} °";
            }
            else if (displayPosAs == "HEX")
            {
                valueString = $"{position,5:X}";
            }
            else
            {
                valueString = Convert.ToString(position, 2);
                // Binary is zero-padded to the field width, so position 5 at resolution 8 gives
                // "00000101".
                valueString = valueString.PadLeft(resolution, '0');
            }
            return valueString;
        }

        #endregion



        #region Encoder actions

        /// <summary>
        /// Factory reset
        /// </summary>
        public void FactoryReset()
        {
            errorHandler.OperationDesc(OperationDescription.FACTORY_RESET_START);
            try
            {
                // The outcome goes to a message box, which also logs it.
                EncClassHandle.FactoryReset();
                errorHandler.ShowMessageBox(ErrorDescriptoions.FACTORY_RESET_SUCCESSED);
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.ShowMessageBox(ee.Message + ErrorDescriptoions.FACTORY_RESET_ERROR);
            }
            catch (Exception e)
            {
                errorHandler.ShowMessageBox(e.ToString() + ErrorDescriptoions.FACTORY_RESET_ERROR);
            }
            errorHandler.OperationDesc(OperationDescription.FACTORY_RESET_FINISH);
        }

        /// <summary>
        /// Set zero offset
        /// </summary>
        public void SetZeroOffset()
        {
            errorHandler.OperationDesc(OperationDescription.SET_ZERO_OFFSET_START);
            try
            {
                // The offset is cleared before the position is read, and the single-turn value
                // read then is written back as the new offset; the multiturn value is not used.
                EncClassHandle.SetZeroOffset(0);
                Result result = ParseEncoderPosition();
                EncClassHandle.SetZeroOffset(result.STPos);
                errorHandler.ShowMessageBox(ErrorDescriptoions.SET_ZERO_OFFSET_SUCCESSED);
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.ShowMessageBox(ee.Message + ErrorDescriptoions.SET_ZERO_OFFSET_ERROR);
            }
            catch (Exception e)
            {
                errorHandler.ShowMessageBox(e.ToString() + ErrorDescriptoions.SET_ZERO_OFFSET_ERROR);
            }
            errorHandler.OperationDesc(OperationDescription.SET_ZERO_OFFSET_FINISH);
        }

        /// <summary>
        /// Self calibration
        /// </summary>
        public void SelfCalibration()
        {
            int loopCounter = 0;
            uint selfCalibrationStatus = uint.MaxValue;
            errorHandler.OperationDesc(OperationDescription.SELF_CALIBRATION_START);
            try
            {
                // The low two status bits act as a counter, and the value expected after
                // calibration is that counter plus one, wrapping from 3 to 0: a counter of 2
                // expects 3, and 3 expects 0.
                uint lastCalibrationStatus = EncClassHandle.ENC_BISS_ReadRlsSelfCalibrationStatus();
                errorHandler.OperationDesc(OperationDescription.CALIBRATION_STATUS + Convert.ToString(lastCalibrationStatus, 2).PadLeft(4, '0'));
                lastCalibrationStatus = lastCalibrationStatus & 3;
                lastCalibrationStatus = lastCalibrationStatus > 2 ? 0 : lastCalibrationStatus + 1;
                EncClassHandle.ENC_BISS_WriteKey(205);
                EncClassHandle.ENC_BISS_WriteCommand(65);

                // Polls up to ten times, one second apart, raising the progress bar by 10 per
                // poll, and stops early once bits 2 and 3 (mask 12) are clear and the counter has
                // reached the expected value. A failed read waits and still counts as a poll; any
                // other exception type leaves through the outer catch.
                while (loopCounter < 10)
                {
                    try
                    {
                        loopCounter++;
                        controllerStatusM.ProgresBarStatusValue = loopCounter * 10;
                        selfCalibrationStatus = EncClassHandle.ENC_BISS_ReadRlsSelfCalibrationStatus();
                        if (((selfCalibrationStatus & 12) == 0) && (lastCalibrationStatus == (selfCalibrationStatus & 3)))
                        {
                            break;
                        }
                        Thread.Sleep(1000);
                    }
                    catch (ErrorCodeException)
                    {
                        Thread.Sleep(1000);
                    }
                }

                controllerStatusM.ProgresBarStatusValue = 100;

                // If every read failed, the status is still uint.MaxValue, so bit 3 is set and the
                // installation message is shown. Bit 3 is tested before bit 2.
                if (((selfCalibrationStatus & 12) == 0) && (lastCalibrationStatus == (selfCalibrationStatus & 3)))
                {
                    errorHandler.ShowMessageBox(ErrorDescriptoions.SELF_CALIBRATION_SUCCESSED);
                }
                else if ((selfCalibrationStatus & 8) == 8)
                {
                    errorHandler.ShowMessageBox(ErrorDescriptoions.SELF_CALIBRATION_INSTALLATION_ERROR);
                }
                else if ((selfCalibrationStatus & 4) == 4)
                {
                    errorHandler.ShowMessageBox(ErrorDescriptoions.SELF_CALIBRATION_TIMEOUT_ERROR);
                }
                else
                {
                    errorHandler.ShowMessageBox("Unknown status error during calibration.");
                }

                // Parameters are reloaded after whichever status message was shown.
                EncClassHandle.GetEncoderParametersStr();
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.ShowMessageBox(ee.Message);
            }
            catch (Exception e)
            {
                errorHandler.ShowMessageBox(e.ToString());
            }
            // Progress is reset to 0 on every path, including after an exception.
            controllerStatusM.ProgresBarStatusValue = 0;
            errorHandler.OperationDesc(OperationDescription.SELF_CALIBRATION_FINISH);
        }

        /// <summary>
        /// Multiturn counter preset
        /// </summary>
        /// <param name="multiturnCounterPresetValue"></param>
        public void MultiturnCounterPreset(uint multiturnCounterPresetValue)
        {
            errorHandler.OperationDesc(OperationDescription.MULTITURN_COUNTER_PRESET_START);
            try
            {
                EncClassHandle.MultiturnCounterPreset(multiturnCounterPresetValue);
                errorHandler.ShowMessageBox(ErrorDescriptoions.MULTITURN_COUNTER_PRESET_SUCCESSED);
            }
            catch (ErrorCodeException ee)
            {
                errorHandler.ShowMessageBox(ee.Message + ErrorDescriptoions.MULTITURN_COUNTER_PRESET_ERROR);
            }
            catch (Exception e)
            {
                // Unlike the ErrorCodeException branch, other exceptions are only logged, with no
                // message box.
                errorHandler.OperationDesc(e.ToString() + ErrorDescriptoions.MULTITURN_COUNTER_PRESET_ERROR);
            }
            errorHandler.OperationDesc(OperationDescription.MULTITURN_COUNTER_PRESET_FINISH);
        }
        #endregion

        #endregion
    }
}
