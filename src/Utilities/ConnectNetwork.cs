using System;

namespace BraveNor.Utilities
{
    /// <summary>
    /// A connection to the network share that holds a path, held open while the caller reads or
    /// writes there. On this machine a share is reached as a mounted folder, which needs no
    /// connection of its own: negotiating one checks the path is given and closing it does nothing.
    /// A folder that is not there still makes the caller's read or write fail, as a missing share did.
    /// </summary>
    public class ConnectNetwork : IDisposable
    {
        public string Path { get; private set; }

        private ConnectNetwork(string path)
        {
            Path = path;
        }

        public static ConnectNetwork NegotiateServerConnection(string path, bool promptForCredentials, bool persistent)
        {
            if (string.IsNullOrEmpty(path)) throw new ArgumentException("The path to connect to is empty");
            return new ConnectNetwork(path);
        }

        public void Dispose()
        {
        }
    }
}
