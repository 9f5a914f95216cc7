using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using KComm.Connections;
using KComm.Dialogs;
using KComm.Protocols;
using Teltavex;
using Xunit;

// WinForms under Mono, one device port: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TeltavexTests
{
    // The device stand-in on loopback and the controller's main window on its own UI thread, as a user starts them.
    public sealed class App : IDisposable
    {
        /// <summary>
        /// A fixed port, so only one App can run at a time; the assembly attribute keeps the tests
        /// from overlapping.
        /// </summary>
        public const int Port = 15747;
        public readonly Process Device;
        public FrmMain Form;
        // Every answer of the device since Connect, as "NAME p1 p2 ...".
        public readonly List<string> Answers = new List<string>();

        static App()
        {
            // The user data file goes to the tests' own folder, empty at the start.
            string config = Path.Combine(Path.GetTempPath(), "vp747-tests-config");
            // Runs once, before the first App, so each test run starts with no user data left from
            // the previous one.
            if (Directory.Exists(config))
            {
                Directory.Delete(config, true);
            }
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", config);
        }

        // Starts the device with the values given ("NAME v ..." lines) and the main window.
        public App(params string[] deviceValues)
        {
            string standIn = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DeviceStandIn.exe");
            Device = Process.Start(new ProcessStartInfo("mono", standIn + " " + Port) { UseShellExecute = false, RedirectStandardOutput = true });
            Assert.StartsWith("listening", Device.StandardOutput.ReadLine());
            if (deviceValues.Length > 0)
            {
                using (TcpClient client = new TcpClient("127.0.0.1", Port))
                {
                    StreamWriter writer = new StreamWriter(client.GetStream());
                    StreamReader reader = new StreamReader(client.GetStream());
                    foreach (string line in deviceValues)
                    {
                        // The line end is written out in full, because WriteLine would end a line
                        // with "\n" on Unix.
                        writer.Write(line + "\r\n");
                        writer.Flush();
                        reader.ReadLine();
                    }
                }
            }
            StartForm();
        }

        // One UI thread for all the tests: Mono's WinForms posts the completion of background work to the first one.
        private static readonly Control uiThread = StartUiThread();

        private static Control StartUiThread()
        {
            Control control = null;
            ManualResetEvent started = new ManualResetEvent(false);
            Thread ui = new Thread(() =>
            {
                control = new Control();
                // Reading Handle creates it on this thread; Invoke on a control without a handle
                // throws, and with one it runs on this thread.
                control.Handle.ToString();
                started.Set();
                // A message loop with no form, which runs until the process ends; IsBackground
                // keeps it from holding the test process open.
                Application.Run();
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            // Waits so that control has been set before it is returned.
            started.WaitOne();
            return control;
        }

        public void StartForm()
        {
            ManualResetEvent shown = new ManualResetEvent(false);
            uiThread.Invoke((MethodInvoker)delegate
            {
                // The window is made on the UI thread, so its Invoke and BeginInvoke run there.
                Form = new FrmMain();
                Form.Shown += delegate { shown.Set(); };
                Form.Show();
            });
            Assert.True(shown.WaitOne(30000), "the main window did not show");
        }

        // Closes the main window, disconnected first: the UI thread lives on to the next test.
        public void CloseForm()
        {
            OnUi(() =>
            {
                if (Field<Connection>("currentConnection") != null)
                {
                    // disconnect is private, so it is reached by reflection, and only while a
                    // connection exists.
                    typeof(FrmMain).GetMethod("disconnect", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Form, null);
                }
                Form.Close();
            });
        }

        // Connects through the Connect button and its dialog, as a user does, and waits for the controls.
        public void Connect()
        {
            ClickConnect(Port);
            Connection connection = WaitFor(() => Field<Connection>("currentConnection"));
            // Answers that come before this handler is added are not recorded.
            connection.protocol.dataReceived += (name, pars) =>
            {
                // The lock pairs with the one in WaitForAnswer.
                lock (Answers)
                {
                    Answers.Add(string.Join(" ", new[] { name }.Concat(pars)));
                }
            };
            WaitUntil(() => Field<GroupBox>("groupBox1").Enabled);
        }

        // The Connect button and its dialog's Connect, to 127.0.0.1 and this port.
        public void ClickConnect(int port)
        {
            // Posted rather than invoked, because the handler opens a modal dialog and Invoke
            // would not return until it closed.
            Post("kBtnConnect_Click", null, EventArgs.Empty);
            ConnectionDlg dlg = WaitFor(() => Application.OpenForms.OfType<ConnectionDlg>().FirstOrDefault());
            OnUi(() =>
            {
                Find<TextBox>(dlg, "txtPort").Text = port.ToString();
                Find<Button>(dlg, "btnConnect").PerformClick();
            });
        }

        // Stops or resumes the device stand-in: a device that stops answering, then answers again.
        public void PauseDevice(bool pause)
        {
            using (Process kill = Process.Start("kill", (pause ? "-STOP " : "-CONT ") + Device.Id))
            {
                kill.WaitForExit();
            }
        }

        public DeviceSetup Setup
        {
            get { return Field<DeviceController>("deviceController").GetSetup(); }
        }

        // Waits until the device has answered this line.
        public void WaitForAnswer(string answer)
        {
            WaitUntil(() => { lock (Answers) { return Answers.Contains(answer); } });
        }

        // Calls a handler of the main window on its UI thread without waiting for it (it may open a modal dialog).
        public void Post(string handler, params object[] args)
        {
            MethodInfo method = typeof(FrmMain).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            Form.BeginInvoke((MethodInvoker)delegate { method.Invoke(Form, args); });
        }

        // Opens the dialog of a menu item of the main window and waits for it.
        public T OpenDialog<T>(string handler, string menuItem) where T : Form
        {
            Post(handler, Field<object>(menuItem), EventArgs.Empty);
            // The "as" cast makes a dialog of another type count as not there yet.
            return WaitFor(() => Field<Form>("currOpenedDlg") as T);
        }

        public T OnUi<T>(Func<T> function)
        {
            return (T)Form.Invoke(function);
        }

        public void OnUi(MethodInvoker action)
        {
            Form.Invoke(action);
        }

        public T WaitFor<T>(Func<T> function, int timeout = 30000) where T : class
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (true)
            {
                // The function runs on the UI thread. A null result means "not yet"; the check
                // comes before the timeout test, so a value found at the limit still counts.
                T value = OnUi(function);
                if (value != null)
                {
                    return value;
                }
                Assert.True(watch.ElapsedMilliseconds < timeout, "timed out waiting for " + typeof(T).Name);
                Thread.Sleep(100);
            }
        }

        public void WaitUntil(Func<bool> condition, int timeout = 30000)
        {
            // Any non-null result ends the wait.
            WaitFor(() => condition() ? "" : null, timeout);
        }

        public T Field<T>(string name)
        {
            return FieldOf<T>(Form, name);
        }

        public static T FieldOf<T>(object owner, string name)
        {
            // A wrong name gives a NullReferenceException. Private fields declared in base classes
            // are not found.
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            // Single throws unless exactly one control has this name.
            return (T)parent.Controls.Find(name, true).Single();
        }

        public void Dispose()
        {
            // Errors while closing are ignored, so the device is always killed; WaitForExit frees
            // the port for the next test.
            try
            {
                CloseForm();
            }
            catch (Exception)
            {
            }
            Device.Kill();
            Device.WaitForExit();
        }
    }
}
