// Stand-in for the relay board's driver library. No board is attached here: it keeps the relay
// bits written to it, and its input bits are whatever a caller sets.
using System;

namespace RelayBoardLib
{
    public class RelayBoard
    {
        public string PortName { get; private set; }
        public bool IsOpen { get; private set; }
        public byte Relays { get; private set; }
        public byte Inputs { get; set; }

        public void Open(string portName)
        {
            if (string.IsNullOrEmpty(portName))
                throw new ArgumentException("No port chosen.");
            PortName = portName;
            IsOpen = true;
        }

        public void Close()
        {
            IsOpen = false;
        }

        public void WriteRelays(byte bits)
        {
            Relays = bits;
        }

        public byte ReadInputs()
        {
            return Inputs;
        }
    }
}
