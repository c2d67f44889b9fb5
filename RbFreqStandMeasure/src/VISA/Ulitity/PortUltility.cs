using Ivi.Visa;

namespace Raldeza.Renvovio.RbFreqStandMeasure.VISA.Ulitity
{
    /// <summary>
    /// VISA 资源查找。
    /// </summary>
    public static class PortUltility
    {
        /// <summary>
        /// Returns the VISA resource names of the instruments of one kind: "GPIB0::&lt;n&gt;::INSTR"
        /// or "TCPIP0::&lt;host&gt;::INSTR". Empty when none is found; a failing lookup throws.
        /// </summary>
        public static string[] FindAddresses(PortType type)
        {
            string pattern = type == PortType.GPIB ? "GPIB?*INSTR" : "TCPIP?*INSTR";
            return GlobalResourceManager.Find(pattern);
        }
    }
}
