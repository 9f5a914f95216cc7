// Stand-in for the KComm connection library (not available): the byte link to the device
// (a TCP client or a serial line) with the thread that reads from it.
using System;
using System.IO;
using System.Text;
using System.Threading;

namespace KComm
{
    public abstract class Link
    {
        private Stream stream;
        private volatile bool open;
        private readonly object writeLock = new object();

        public bool IsOpen
        {
            get { return open; }
        }

        protected void Attach(Stream linkStream)
        {
            stream = linkStream;
            open = true;
        }

        // Hands each piece of text read to receive, on a thread of its own, until the link ends.
        public void StartReading(Action<string> receive)
        {
            Thread reader = new Thread(() => ReadLoop(receive));
            reader.IsBackground = true;
            reader.Start();
        }

        private void ReadLoop(Action<string> receive)
        {
            byte[] buffer = new byte[4096];
            while (open)
            {
                int count;
                try
                {
                    count = stream.Read(buffer, 0, buffer.Length);
                }
                catch (TimeoutException)
                {
                    continue;
                }
                catch (Exception)
                {
                    count = 0;
                }
                if (count <= 0)
                {
                    Close();
                    return;
                }
                receive(Encoding.ASCII.GetString(buffer, 0, count));
            }
        }

        public void Write(string text)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(text);
            lock (writeLock)
            {
                if (!open)
                {
                    return;
                }
                try
                {
                    stream.Write(bytes, 0, bytes.Length);
                    stream.Flush();
                }
                catch (Exception)
                {
                    Close();
                }
            }
        }

        public void Close()
        {
            open = false;
            try
            {
                CloseLink();
            }
            catch (Exception)
            {
            }
        }

        protected abstract void CloseLink();
    }
}
