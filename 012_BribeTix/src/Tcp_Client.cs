/*
 * Declares a delegate type for handlers that take one byte array.
 */
namespace BribeTix
{
    using System.Net.Sockets;

    /// <summary>
    /// No length or offset is passed, only the array itself.
    /// </summary>
    internal delegate void RecvEventHandler(byte[] buf);
}
