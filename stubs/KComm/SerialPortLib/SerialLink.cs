// Stand-in for the KComm connection library (not available): the serial line that reaches the device.
using System;
using System.IO;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Text;

namespace SerialPortLib
{
    public class SerialLink : KComm.Link
    {
        private readonly SerialPort port;
        private readonly Stream pty;

        // Opens the port (a name such as COM1 or /dev/ttyUSB0, or a pty path) at once; throws when it cannot.
        public SerialLink(string portName, int baudRate)
        {
            if (IsPty(portName))
            {
                pty = new PtyStream(portName);
                Attach(pty);
                return;
            }
            port = new SerialPort(portName, baudRate, Parity.None, 8, StopBits.One);
            port.ReadTimeout = 200;
            port.Open();
            Attach(port.BaseStream);
        }

        protected override void CloseLink()
        {
            if (pty != null)
            {
                pty.Close();
            }
            else
            {
                port.Close();
            }
        }

        [DllImport("libc")]
        private static extern int readlink(string path, byte[] target, int size);

        // A pseudo terminal (/dev/pts/N, or a link to one such as socat makes) instead of a real serial port.
        private static bool IsPty(string portName)
        {
            if (Environment.OSVersion.Platform != PlatformID.Unix)
            {
                return false;
            }
            byte[] target = new byte[256];
            int length = readlink(portName, target, target.Length);
            return (length > 0 ? Encoding.ASCII.GetString(target, 0, length) : portName).StartsWith("/dev/pts/");
        }

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc")]
        private static extern int poll([In, Out] PollFd[] fds, uint count, int timeoutMs);

        // Mono's SerialPort cannot open a pty (it always sets DTR, which a pty refuses), so a pty is opened
        // as a file, in the raw mode its creator (socat ...,raw,echo=0) gave it. A read waits at most 200 ms,
        // as the serial port's does, so that the reader of a closed link stops.
        private class PtyStream : FileStream
        {
            public PtyStream(string path)
                : base(path, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite, 1)
            {
            }

            public override int Read(byte[] array, int offset, int count)
            {
                PollFd[] fds = { new PollFd { fd = (int)SafeFileHandle.DangerousGetHandle(), events = 1 } };
                if (poll(fds, 1, 200) == 0)
                {
                    throw new TimeoutException();
                }
                return base.Read(array, offset, count);
            }
        }
    }
}
