// Stand-in for the KComm connection library (not available): the device's native text protocol.
using System;
using System.Text;

namespace KComm.Protocols
{
    public enum ProtocolName
    {
        PLUMENS_NATIVE
    }

    // Lines `NAME v...` (set), `NAME? a...` (query) and answers `NAME a... v...` or `NAME a... ERR`, each ended by CR LF.
    public class PTeltavexNative
    {
        public delegate void dataReceivedHandler(string command, string[] parameters);

        public event dataReceivedHandler dataReceived;

        private readonly StringBuilder pending = new StringBuilder();

        public string BuildCommand(string name, string[] pars, bool query)
        {
            StringBuilder line = new StringBuilder(name);
            if (query)
            {
                line.Append('?');
            }
            if (pars != null)
            {
                foreach (string par in pars)
                {
                    line.Append(' ').Append(par);
                }
            }
            return line.Append("\r\n").ToString();
        }

        // Takes text as it was read; raises dataReceived for each complete answer line.
        public void Receive(string text)
        {
            pending.Append(text);
            string all = pending.ToString();
            int end = all.LastIndexOf('\n');
            if (end < 0)
            {
                return;
            }
            pending.Remove(0, end + 1);
            foreach (string line in all.Substring(0, end).Split('\n'))
            {
                string[] tokens = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
                if (tokens.Length == 0)
                {
                    continue;
                }
                string[] parameters = new string[tokens.Length - 1];
                Array.Copy(tokens, 1, parameters, 0, parameters.Length);
                dataReceivedHandler handler = dataReceived;
                if (handler != null)
                {
                    handler(tokens[0], parameters);
                }
            }
        }
    }
}
