using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.VISA.Port
{
    /// <summary>
    /// LAN 端口（计数器）。
    /// </summary>
    public class LANPortOperator : PortOperatorBase
    {
        /// <summary>
        /// Accepts only TCPIP resource names ("TCPIP0::&lt;host&gt;::INSTR"); any other address
        /// throws ArgumentException, which TCPServiceImpl relies on.
        /// </summary>
        public LANPortOperator(string address) : base(address)
        {
            if (address == null || !address.StartsWith("TCPIP", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Not a TCPIP resource name: " + address);
        }
    }
}
