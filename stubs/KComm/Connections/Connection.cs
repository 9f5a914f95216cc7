// Stand-in for the KComm connection library (not available): a connection to the device over a link.
namespace KComm.Connections
{
    public class Connection
    {
        public readonly Protocols.PTeltavexNative protocol;
        public readonly CycleSender CycleSender;
        private readonly Link link;

        // Takes an open link (KSocket.TcpLink or SerialPortLib.SerialLink) and starts reading the answers.
        public Connection(Link link, Protocols.ProtocolName protocolName)
        {
            this.link = link;
            protocol = new Protocols.PTeltavexNative();
            CycleSender = new CycleSender(this);
            link.StartReading(protocol.Receive);
        }

        public void SendCommand(string name)
        {
            SendCommand(name, null, false);
        }

        public void SendCommand(string name, string[] pars)
        {
            SendCommand(name, pars, false);
        }

        public void SendCommand(string name, bool query)
        {
            SendCommand(name, null, query);
        }

        public void SendCommand(string name, string[] pars, bool query)
        {
            link.Write(protocol.BuildCommand(name, pars, query));
        }

        internal void SendLine(string line)
        {
            link.Write(line);
        }

        public bool isConnected()
        {
            return link.IsOpen;
        }

        public void Disconnect()
        {
            CycleSender.setEnable(false);
            link.Close();
        }
    }
}
