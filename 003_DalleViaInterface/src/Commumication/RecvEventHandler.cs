/*
 * Declares the callback signature that hands a received byte buffer to its subscribers.
 */
namespace Commumication
{
    internal delegate void RecvEventHandler(byte[] buf);
}
