using System;
using Ivi.Visa;

namespace Raldeza.Renvovio.RbFreqStandMeasure.VISA.Port
{
    /// <summary>
    /// 一个 VISA 仪器端口：打开、关闭、按行写指令和读回复。
    /// </summary>
    public abstract class PortOperatorBase
    {
        private readonly string _address;
        private IMessageBasedSession _session;

        /// <summary>
        /// The subclass constructor checks, after this one, that the address is of its kind.
        /// </summary>
        protected PortOperatorBase(string address)
        {
            _address = address;
        }

        /// <summary>
        /// Read timeout in milliseconds (default 2000), applied when the port is opened.
        /// </summary>
        public int Timeout { get; set; } = 2000;

        /// <summary>
        /// Opens the VISA session. Throws for an unknown resource or an instrument that does not
        /// answer.
        /// </summary>
        public void Open()
        {
            _session = GlobalResourceManager.Open(_address);
            _session.TimeoutMilliseconds = Timeout;
        }

        /// <summary>
        /// Closes the session; does nothing if none is open.
        /// </summary>
        public void Close()
        {
            if (_session != null)
            {
                _session.Dispose();
                _session = null;
            }
        }

        /// <summary>
        /// Sends one command line (the newline is added here). Throws if the port is not open.
        /// </summary>
        public void WriteLine(string command)
        {
            OpenSession().WriteLine(command);
        }

        /// <summary>
        /// Reads one reply line without its newline. Throws on timeout or if the port is not open.
        /// </summary>
        public string ReadLine()
        {
            return OpenSession().ReadLine();
        }

        private IMessageBasedSession OpenSession()
        {
            if (_session == null)
                throw new InvalidOperationException("Port not open: " + _address);
            return _session;
        }
    }
}
