/*
 * Three channel block layouts, pairing one or more handles with one or more queues.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum ChannelBlockTypeNet : int
    {
        OneHandleOneQueue = 0,
        OneHandleMultipleQueues = 1,
        MultipleHandlesOneQueues = 2
    }
}
