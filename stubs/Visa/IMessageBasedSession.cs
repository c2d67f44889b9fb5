// Stand-in for the VISA library, written for this project.
using System;

namespace Ivi.Visa
{
    /// <summary>
    /// An open instrument session that exchanges newline-terminated text lines.
    /// </summary>
    public interface IMessageBasedSession : IDisposable
    {
        /// <summary>
        /// How long ReadLine waits for a whole line, in milliseconds.
        /// </summary>
        int TimeoutMilliseconds { get; set; }

        /// <summary>
        /// Sends the text followed by "\n".
        /// </summary>
        void WriteLine(string text);

        /// <summary>
        /// Returns the next line without its "\n" (or "\r\n"). Throws TimeoutException when no whole
        /// line arrives within TimeoutMilliseconds, IOException when the instrument closed the link.
        /// </summary>
        string ReadLine();
    }
}
