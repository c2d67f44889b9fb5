using System;

namespace Raldeza.Renvovio.RbFreqStandMeasure.VISA.Port
{
    /// <summary>
    /// GPIB 端口（信号源）。
    /// </summary>
    public class GPIBPortOperator : PortOperatorBase
    {
        /// <summary>
        /// Accepts only GPIB resource names ("GPIB0::10::INSTR"); any other address throws
        /// ArgumentException, which GPIBServiceImpl relies on.
        /// </summary>
        public GPIBPortOperator(string address) : base(address)
        {
            if (address == null || !address.StartsWith("GPIB", StringComparison.OrdinalIgnoreCase))
                throw new ArgumentException("Not a GPIB resource name: " + address);
        }
    }
}
