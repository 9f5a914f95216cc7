// Stand-in for the VP-747 device (not available): answers the text protocol of the design notes
// (DESIGN.md, "The wire between KComm and the device") on 127.0.0.1 (port 5000 by default) or on one end
// of a pty pair (socat -d -d pty,raw,echo=0,link=/tmp/vpA pty,raw,echo=0,link=/tmp/vpB).
// Usage: mono DeviceStandIn.exe [port | pty path]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace DeviceStandIn
{
    public static class Program
    {
        // Key: the name and its address parameters ("PREVIEW_GEOMETRY_DIAGONAL_PROJECTION 1 0"); value: the values.
        private static Dictionary<string, string> values = new Dictionary<string, string>();
        private static readonly Dictionary<string, Dictionary<string, string>> memories = new Dictionary<string, Dictionary<string, string>>();

        public static void Main(string[] args)
        {
            string where = args.Length > 0 ? args[0] : "5000";
            if (!where.All(char.IsDigit))
            {
                // One end of a pty pair (socat ...,raw,echo=0), opened as a file: Mono's SerialPort cannot open
                // a pty (it always sets DTR, which a pty refuses).
                FileStream device = new FileStream(where, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1);
                Console.WriteLine("listening on " + where);
                Console.Out.Flush();
                Serve(device);
                return;
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(where));
            listener.Start();
            Console.WriteLine("listening on 127.0.0.1:" + where);
            Console.Out.Flush();
            while (true)
            {
                using (TcpClient client = listener.AcceptTcpClient())
                {
                    client.NoDelay = true;
                    Serve(client.GetStream());
                }
            }
        }

        private static void Serve(Stream stream)
        {
            StreamReader reader = new StreamReader(stream, Encoding.ASCII);
            try
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    foreach (string answer in Handle(line))
                    {
                        byte[] bytes = Encoding.ASCII.GetBytes(answer + "\r\n");
                        stream.Write(bytes, 0, bytes.Length);
                    }
                    stream.Flush();
                }
            }
            catch (IOException)
            {
            }
        }

        private static List<string> Handle(string line)
        {
            List<string> answers = new List<string>();
            string[] tokens = line.Split(new[] { ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries);
            if (tokens.Length == 0)
            {
                return answers;
            }
            bool query = tokens[0].EndsWith("?");
            string name = tokens[0].TrimEnd('?');
            int addressCount = name.EndsWith("GEOMETRY_DIAGONAL_PROJECTION") ? 2 : 0;
            if (name.Length == 0 || tokens.Length - 1 < addressCount)
            {
                answers.Add((name + " ERR").Trim());
                return answers;
            }
            string key = string.Join(" ", new[] { name }.Concat(tokens.Skip(1).Take(addressCount)));
            string given = string.Join(" ", tokens.Skip(1 + addressCount));
            if (query)
            {
                answers.Add(key + " " + Get(key));
                return answers;
            }

            Dictionary<string, string> before = new Dictionary<string, string>(values);
            string number = tokens.Length > 1 ? tokens[1] : "";
            switch (name)
            {
                case "TAKE":
                    string preview = Get("PREVIEW_INPUT");
                    bool swap = Get("TRANSITION_MODE") == "1" || Get("TRANSITION_MODE").ToLower() == "swap";
                    if (swap)
                    {
                        values["PREVIEW_INPUT"] = Get("PROGRAM_INPUT");
                    }
                    values["PROGRAM_INPUT"] = preview;
                    break;
                case "SETUP_STORE":
                case "SETUP_RECALL":
                case "SETUP_ERASE":
                    int n;
                    if (!int.TryParse(number, out n) || n < 1 || n > 8 || (name == "SETUP_RECALL" && !memories.ContainsKey(number)))
                    {
                        answers.Add(key + " " + (number + " ERR").Trim());
                        return answers;
                    }
                    if (name == "SETUP_STORE")
                    {
                        memories[number] = new Dictionary<string, string>(values);
                    }
                    else if (name == "SETUP_ERASE")
                    {
                        memories.Remove(number);
                    }
                    else
                    {
                        values = new Dictionary<string, string>(memories[number]);
                    }
                    break;
                case "SETTING_FACTORY_RESET":
                    values.Clear();
                    break;
                case "PREVIEW_GEOMETRY_RESET_ALL":
                case "PROGRAM_GEOMETRY_RESET_ALL":
                    Remove(name.Substring(0, name.IndexOf('_')) + "_GEOMETRY_");
                    break;
                case "PROJECTOR_RESET":
                    Remove("GEOMETRY");
                    break;
                default:
                    if (given.Length > 0)
                    {
                        values[key] = given;
                    }
                    break;
            }
            foreach (string changed in before.Keys.Union(values.Keys))
            {
                string old;
                if (!before.TryGetValue(changed, out old))
                {
                    old = StartValue(changed);
                }
                if (old != Get(changed) && changed != key)
                {
                    answers.Add(changed + " " + Get(changed));
                }
            }
            answers.Add((key + " " + given).Trim());
            return answers;
        }

        private static string Get(string key)
        {
            string value;
            return values.TryGetValue(key, out value) ? value : StartValue(key);
        }

        // 0, or 0 0 0 0 for the TCPIP_ addresses.
        private static string StartValue(string key)
        {
            string name = key.Split(' ')[0];
            bool address = name.StartsWith("TCPIP_") && (name.EndsWith("ADDRESS") || name.EndsWith("MASK") || name.EndsWith("GATEWAY"));
            return address ? "0 0 0 0" : "0";
        }

        private static void Remove(string namePart)
        {
            foreach (string key in values.Keys.Where(k => k.Split(' ')[0].Contains(namePart)).ToList())
            {
                values.Remove(key);
            }
        }
    }
}
