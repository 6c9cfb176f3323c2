using System.Security;

namespace Integral.Client.Sources
{
    /// <summary>
    /// Names one camera stream by its system, recorder, port and number.
    /// </summary>
    public class CameraSpecifier
    {
        private string _systemDns;
        private string _recorderDns;
        private int _port;
        private int _number;

        public CameraSpecifier(string systemDns, string recorderDns, int port, int number)
        {
            _systemDns = systemDns;
            _recorderDns = recorderDns;
            _port = port;
            _number = number;
        }

        /// <summary>
        /// The specifier as an XML element, the form an Equation stores.
        /// </summary>
        public override string ToString()
        {
            return string.Format("<CameraSpecifier SystemDns=\"{0}\" RecorderDns=\"{1}\" Port=\"{2}\" Number=\"{3}\" />",
                SecurityElement.Escape(_systemDns), SecurityElement.Escape(_recorderDns), _port, _number);
        }
    }
}
