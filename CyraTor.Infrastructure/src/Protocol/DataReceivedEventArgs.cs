/*
 * Carries one received chunk to event handlers. The List constructor copies the array, so later
 * changes to the source buffer do not show here.
 */
using System;
using System.Collections.Generic;

namespace CyraTor.Protocol
{
    public class DataReceivedEventArgs : EventArgs
    {
        public DataReceivedEventArgs(byte[] data)
        {
            Data = new List<byte>(data);
        }

        public List<byte> Data { get; set; }
    }
}
