using System;

namespace GarviRen.Network
{
    /// <summary>
    /// A module answered a search. MacAddress reads "00:08:DC:01:02:03".
    /// </summary>
    public class DiscoveryEventArgs : EventArgs
    {
        public DiscoveryEventArgs(string macAddress)
        {
            MacAddress = macAddress;
        }

        public string MacAddress { get; }
    }

    /// <summary>
    /// A module answered a factory reset. MacAddress reads "00:08:DC:01:02:03".
    /// </summary>
    public class ResetEventArgs : EventArgs
    {
        public ResetEventArgs(string macAddress)
        {
            MacAddress = macAddress;
        }

        public string MacAddress { get; }
    }

    /// <summary>
    /// A module acknowledged a file chunk: SendSize of FileSize bytes are sent.
    /// </summary>
    public class FileSendEventArgs : EventArgs
    {
        public FileSendEventArgs(int fileSize, int sendSize)
        {
            FileSize = fileSize;
            SendSize = sendSize;
        }

        public int FileSize { get; }
        public int SendSize { get; }
    }
}
