/*
 * Implements the same GPIBService contract as the GPIB class, but over a LAN port. getId searches
 * LAN addresses; open has newPortInstance close the stored operator, build a LANPortOperator for
 * the id and set a 2000 ms timeout, and then opens it. write, read and close use that single
 * stored operator, so open must succeed first. Results follow the same codes: -1 from open, close
 * and write on failure, an empty string from read and null from getId.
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
    class TCPServiceImpl:GPIBService
    {
        /// <summary>
        /// Replaced on each open; after a failed construction it keeps its earlier, already closed
        /// value, and it is null before any success.
        /// </summary>
        private PortOperatorBase _portOperatorBaseTcp;
        public string[] getId()
        {
            //RESOURCEMANAGER
            string[] counterId;
            try
            {
                // Only LAN resources are searched; an exception becomes a null array after
                // logging.
                counterId = PortUltility.FindAddresses(PortType.LAN);
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "tcp getId : " + ex.Message);
                counterId = null;
            }
            return counterId;
        }

        public int open(string id)
        {
            // Stays -1 when newPortInstance fails, because the open attempt is skipped entirely.
            int result = -1;

            if (newPortInstance(id))
            {
                try
                {
                    _portOperatorBaseTcp.Open();
                    result = 0;
                }
                catch (Exception ex)
                {
                    // This entry is logged with the plain "open:" label, without a "tcp" prefix.
                    LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "open:" + ex.Message);
                    result = -1;
                }
            }
            return result;
        }

        /// <summary>
        /// Closes and replaces the current port operator. The timeout is set only after a
        /// successful construction, so a failed constructor never dereferences a missing port.
        /// </summary>
        private bool newPortInstance(string id)
        {
            bool result = false;
            bool isOpenError = false;
            // This Close call is outside the try block, so an exception from it passes up through
            // open to its caller.
            if (_portOperatorBaseTcp != null) _portOperatorBaseTcp.Close();
            try
            {
                _portOperatorBaseTcp = new LANPortOperator(id);
                result = true;
            }
            catch (Exception ex) { isOpenError = true; }


            if (!isOpenError)
                _portOperatorBaseTcp.Timeout = 2000;
            return result;
        }


        public int close()
        {
            int result = -1;
            try
            {
                // Closing before any open hits a null field; the exception is caught and reported
                // as -1.
                _portOperatorBaseTcp.Close();
                result = 0;
            }
            catch (Exception ex)
            {
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "close : " + ex.Message);
                result = -1;
            }
            return result;
        }

        public int write(string content)
        {
            int result = -1;
            try
            {
                // A failed write is not logged; the only sign is the -1 return value.
                _portOperatorBaseTcp.WriteLine(content);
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
                result = _portOperatorBaseTcp.ReadLine();
            }
            catch (Exception ex)
            {
                // Failures here are logged under the label getCounterId rather than read, so
                // search the log for that text.
                LogHelper.WriteErrorLog(System.Reflection.MethodInfo.GetCurrentMethod().DeclaringType, "getCounterId : " + ex.Message);
                result = "";
            }
            return result;
        }
    }
}
