/*
 * Ties an output to its half of a shared DeviceSetup and to its prefixed command name. For
 * example, PROGRAM and "INPUT" give "PROGRAM_INPUT", which is either sent at once through the
 * connection or added to its CycleSender queue. Besides the connection and setup it was given, it
 * holds no state, so several instances over one setup agree.
 */
using KComm.Connections;

namespace Teltavex
{
    /// <summary>
    /// Sends the commands of one output (PREVIEW_ / PROGRAM_ names) and gives that output's setup.
    /// </summary>
    public class PrevProg
    {
        private Connection connect;
        private DeviceSetup setup;

        public PrevProg(Connection conn, DeviceSetup deviceSetup)
        {
            connect = conn;
            setup = deviceSetup;
        }

        public DeviceSetup.OutputParameters getOutputSetupByOutputType(OutputType type)
        {
            return type == OutputType.PREVIEW ? setup.Preview : setup.Program;
        }

        public static string getCommandName(OutputType type, string command)
        {
            // Every type other than PREVIEW gets the PROGRAM_ prefix.
            return (type == OutputType.PREVIEW ? "PREVIEW_" : "PROGRAM_") + command;
        }

        public void sendCommandByOutputType(OutputType type, string command, string[] pars, bool query)
        {
            connect.SendCommand(getCommandName(type, command), pars, query);
        }

        public void sendQaddByType(OutputType type, string command, bool query)
        {
            connect.CycleSender.addCommandToSendQueue(getCommandName(type, command), query);
        }

        public void sendQaddByType(OutputType type, string command, string[] pars, bool query)
        {
            connect.CycleSender.addCommandToSendQueue(getCommandName(type, command), pars, query);
        }
    }
}
