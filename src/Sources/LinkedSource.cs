namespace Integral.Client.Sources
{
    /// <summary>
    /// A system or recorder that a camera is reached through.
    /// </summary>
    public class LinkedSource
    {
        private string _name;
        private string _networkId;
        private int _port;

        public LinkedSource(string name, string networkId, int port)
        {
            _name = name;
            _networkId = networkId;
            _port = port;
        }

        public string Name { get { return _name; } }
        public string NetworkId { get { return _networkId; } }
        public int Port { get { return _port; } }
    }

    /// <summary>
    /// A numbered stream, such as a camera, of a recorder.
    /// </summary>
    public class LinkedStream
    {
        private string _name;
        private int _number;

        public LinkedStream(string name, int number)
        {
            _name = name;
            _number = number;
        }

        public string Name { get { return _name; } }
        public int Number { get { return _number; } }
    }
}
