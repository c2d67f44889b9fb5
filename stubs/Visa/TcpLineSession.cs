// Stand-in for the VISA library, written for this project.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace Ivi.Visa
{
    /// <summary>
    /// A session of newline-terminated text lines over TCP to "host:port".
    /// </summary>
    internal class TcpLineSession : IMessageBasedSession
    {
        private readonly Socket _socket;
        // Bytes received after the last returned line.
        private readonly MemoryStream _pending = new MemoryStream();

        public int TimeoutMilliseconds { get; set; } = 2000;

        public TcpLineSession(string hostAndPort)
        {
            int colon = hostAndPort.LastIndexOf(':');
            string host = hostAndPort.Substring(0, colon);
            int port = int.Parse(hostAndPort.Substring(colon + 1));

            _socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
            try
            {
                // Connect with a bound wait, so an address that does not answer fails within the timeout.
                IAsyncResult connecting = _socket.BeginConnect(host, port, null, null);
                if (!connecting.AsyncWaitHandle.WaitOne(TimeoutMilliseconds))
                    throw new TimeoutException("VISA open timed out: " + hostAndPort);
                _socket.EndConnect(connecting);
                _socket.NoDelay = true;
            }
            catch
            {
                _socket.Close();
                throw;
            }
        }

        public void WriteLine(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text + "\n");
            int sent = 0;
            while (sent < bytes.Length)
                sent += _socket.Send(bytes, sent, bytes.Length - sent, SocketFlags.None);
        }

        public string ReadLine()
        {
            DateTime deadline = DateTime.UtcNow.AddMilliseconds(TimeoutMilliseconds);
            byte[] buffer = new byte[4096];
            while (true)
            {
                byte[] data = _pending.ToArray();
                int newline = Array.IndexOf(data, (byte)'\n');
                if (newline >= 0)
                {
                    _pending.SetLength(0);
                    _pending.Write(data, newline + 1, data.Length - newline - 1);
                    return Encoding.ASCII.GetString(data, 0, newline).TrimEnd('\r');
                }

                double remainingMs = (deadline - DateTime.UtcNow).TotalMilliseconds;
                // Throws System.TimeoutException, whereas VISA.NET throws its own
                // IOTimeoutException, so a catch for one misses the other.
                if (remainingMs <= 0 || !_socket.Poll((int)Math.Min(remainingMs * 1000, int.MaxValue), SelectMode.SelectRead))
                    throw new TimeoutException("VISA read timed out after " + TimeoutMilliseconds + " ms");
                int count = _socket.Receive(buffer);
                if (count == 0)
                    throw new IOException("VISA read: the instrument closed the connection");
                _pending.Write(buffer, 0, count);
            }
        }

        public void Dispose()
        {
            _socket.Close();
        }
    }
}
