// Stand-in for the KComm connection library (not available): sends a queue of commands again and again.
using System.Collections.Generic;
using System.Threading;

namespace KComm.Connections
{
    // While enabled, sends one line of its queue every interval, round after round (or one round only).
    public class CycleSender
    {
        private readonly Connection connection;
        private readonly List<string> queue = new List<string>();
        private readonly Timer timer;
        private int interval = 1000;
        private bool singleCycle;
        private bool enabled;
        private int next;

        internal CycleSender(Connection connection)
        {
            this.connection = connection;
            timer = new Timer(Tick);
        }

        public void setEnable(bool enable)
        {
            lock (queue)
            {
                enabled = enable;
                next = 0;
                timer.Change(enable ? 0 : Timeout.Infinite, Timeout.Infinite);
            }
        }

        public void clearSendQueue()
        {
            lock (queue)
            {
                queue.Clear();
                next = 0;
            }
        }

        public void addCommandToSendQueue(string name, bool query)
        {
            addCommandToSendQueue(name, null, query);
        }

        public void addCommandToSendQueue(string name, string[] pars, bool query)
        {
            lock (queue)
            {
                queue.Add(connection.protocol.BuildCommand(name, pars, query));
            }
        }

        public void setSendInterval(int ms)
        {
            lock (queue)
            {
                interval = ms;
                if (enabled)
                {
                    timer.Change(ms, Timeout.Infinite);
                }
            }
        }

        public void setSingleCycle(bool single)
        {
            lock (queue)
            {
                singleCycle = single;
            }
        }

        private void Tick(object state)
        {
            lock (queue)
            {
                if (!enabled)
                {
                    return;
                }
                if (next >= queue.Count)
                {
                    next = 0;
                }
                if (queue.Count > 0)
                {
                    connection.SendLine(queue[next++]);
                    if (singleCycle && next >= queue.Count)
                    {
                        enabled = false;
                        return;
                    }
                }
                timer.Change(interval, Timeout.Infinite);
            }
        }
    }
}
