/*
 * Declares the callback signature for a received message, giving its timestamp, sender, recipient
 * and text.
 */
using System;

namespace Belraren.Cloud
{
    public delegate void MessageReceiveHandle(DateTime dtReceived, string from, string to, string message);
}
