/*
 * Drives one GPIB port through the GPIBService contract, turning exceptions into return codes.
 * getId lists GPIB addresses. open has newPortInstance close any earlier operator, build a
 * GPIBPortOperator for the given id, set its timeout and then open it. write, read and close all
 * act on that one stored operator, so open has to succeed before they do anything useful. Failures
 * give -1 from open, close and write, an empty string from read and null from getId; write and a
 * failed construction are not logged.
 */
using Raldeza.Renvovio.RbFreqStandMeasure.tools;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DataBase.Model;
using Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Dto;
using System;
using System.Threading;
using Raldeza.Renvovio.RbFreqStandMeasure.Tools;
using Raldeza.Renvovio.RbFreqStandMeasure.VISA.Port;
using Raldeza.Renvovio.RbFreqStandMeasure.VISA.Ulitity;
using Raldeza.Renvovio.RbFreqStandMeasure.VISA;

namespace Raldeza.Renvovio.RbFreqStandMeasure.R_DevService.Service.Impl
{
    class GPIBServiceImpl:GPIBService
    {
        /// <summary>
        /// Null until the first successful construction; if a later construction fails, this keeps
        /// its previous value, which has already been closed.
        /// </summary>
        private PortOperatorBase _portOperatorBaseGpib;
        public string[] getId()
        {
            //RESOURCEMANAGER
            string[] signalId;
            try
            {
                // An exception from the address search is logged and becomes a null array, so
                // callers must check for null before using the result.
                signalId = PortUltility.FindAddresses(PortType.GPIB);
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "gpib getId : " + ex.Message);
                signalId = null;
            }
            return signalId;
        }

        public int open(string id)
        {
            // Starts at -1 so that a failed construction, which skips the try block, still reports
            // failure.
            int result = -1;

            if (newPortInstance(id))
            {
                try
                {
                    // Runs only after construction succeeded and the 2000 ms timeout was set, so
                    // the timeout is in place from the first operation.
                    _portOperatorBaseGpib.Open();
                    result = 0;
                }
                catch (Exception ex)
                {
                    LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "gpib open:" + ex.Message);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Closes and replaces the current port operator. The 2000 ms timeout is applied only when
        /// construction succeeded, so a failed constructor never dereferences a missing port.
        /// </summary>
        private bool newPortInstance(string id)
        {
            bool result = false;
            bool isOpenError = false;
            // This Close call sits outside the try block, so an exception from it leaves both this
            // method and open uncaught.
            if (_portOperatorBaseGpib != null) _portOperatorBaseGpib.Close();
            try
            {
                _portOperatorBaseGpib = new GPIBPortOperator(id);
                result = true;
            }
            catch (Exception ex) 
            {
                // The exception is not logged; result stays false, and open then returns -1
                // without trying to open.
                isOpenError = true;
            }

            if (!isOpenError)
                _portOperatorBaseGpib.Timeout = 2000;
            return result;
        }


        public int close()
        {
            int result = -1;
            try
            {
                // If open never ran, the field is null, and the resulting exception is caught
                // below and turned into -1.
                _portOperatorBaseGpib.Close();
                result = 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "gpib close : " + ex.Message);
                result = -1;
            }
            return result;
        }

        public int write(string content)
        {
            int result = -1;
            try
            {
                // Unlike the other methods here, a failure is not logged; the caller learns of it
                // only through -1.
                _portOperatorBaseGpib.WriteLine(content);
                result = 0;
            }
            catch (Exception ex)
            {
                result = -1;
            }
            return result;
        }

        public string read()
        {
            string result = "";
            try
            {
                // Any exception gives an empty string, which callers cannot tell apart from an
                // empty reply.
                result = _portOperatorBaseGpib.ReadLine();
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "read : " + ex.Message);
                result = "";
            }
            return result;
        }
    }
}
