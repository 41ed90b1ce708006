using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;

namespace IxsaNor.Tests
{
    // Drives the forms as a user would: calls their handlers, answers their modal dialogs, picks the test
    // network's card, and stops the threads and sockets a form started (forms end the process when closed).
    static class Ui
    {
        /// <summary>
        /// Static is included so static handlers and fields are found too.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

        // Runs the action on this thread. Each MessageBox it opens is closed and its text returned in order;
        // each file dialog gets the next of the file names (null: Cancel).
        public static List<string> Modal(Action action, params string[] files)
        {
            var texts = new List<string>();
            var names = new Queue<string>(files);
            // A Windows Forms timer ticks through the message loop, which the modal dialogs keep
            // running, so it can answer them while the action blocks.
            var timer = new System.Windows.Forms.Timer { Interval = 30 };
            timer.Tick += (sender, e) =>
            {
                // Copied first because closing a form changes OpenForms during the loop.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add(Get<string>(form, "msgbox_text"));
                        form.Close();
                    }
                    else if (form.GetType().Name == "DialogForm" && form.Visible)
                    {
                        object dialog = Get<object>(form, "owner");
                        // Once the file names run out, every further dialog is cancelled.
                        string name = names.Count > 0 ? names.Dequeue() : null;
                        if (name == null)
                        {
                            Call(dialog, "OnClickCancelButton", null, EventArgs.Empty);
                        }
                        else
                        {
                            Get<ComboBox>(dialog, "fileNameComboBox").Text = name;
                            Call(dialog, "OnClickOpenSaveButton", null, EventArgs.Empty);
                        }
                        form.Hide();    // answered: the next tick must not find it still shown
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Stop();
                timer.Dispose();
            }
            return texts;
        }

        // Calls a handler as its control would: (sender, EventArgs.Empty) unless arguments are given.
        public static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = null;
            // Walks up the base types; by default a handler takes two parameters. If no type
            // declares it, the loop reaches null and throws NullReferenceException.
            for (Type type = target.GetType(); info == null; type = type.BaseType)
                info = type.GetMethods(All | BindingFlags.DeclaredOnly)
                    .FirstOrDefault(m => m.Name == method && m.GetParameters().Length == (args.Length == 0 ? 2 : args.Length));
            if (args.Length == 0)
                args = new object[] { null, EventArgs.Empty };
            try
            {
                return info.Invoke(info.IsStatic ? null : target, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the handler's own exception with its stack trace; the throw after it is
                // never reached.
                System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(e.InnerException).Throw();
                throw;
            }
        }

        public static T Get<T>(object target, string field)
        {
            return (T)Member(target.GetType(), field).GetValue(target);
        }

        public static void Set(object target, string field, object value)
        {
            Member(target.GetType(), field).SetValue(target, value);
        }

        static FieldInfo Member(Type type, string field)
        {
            // Base types are searched because GetField does not return private fields declared on
            // a base class.
            for (; type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, All);
                if (info != null)
                    return info;
            }
            throw new MissingFieldException(field);
        }

        public static byte[] Hex(string bytes)
        {
            // "01 A0" gives { 0x01, 0xA0 }; bytes must be separated by single spaces.
            return bytes.Split(' ').Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        // Picks the test network's card (127.0.0.2 on the namespace's loopback), which opens the form's socket.
        public static void PickTestCard(object form, string combo)
        {
            ComboBox box = Get<ComboBox>(form, combo);
            box.SelectedIndex = box.Items.Cast<object>().ToList().FindIndex(item => item.ToString().StartsWith("127.0.0.2"));
        }

        // Opens a device form as the chooser does (new, Show), runs the test on it, then stops what the form started
        // and hides it (never Close: forms end the process when closed).
        public static void WithForm<T>(Func<T> open, Action<T> test) where T : Form
        {
            T form = open();
            try
            {
                form.Show();
                test(form);
            }
            finally
            {
                // Runs even when the test fails, so a failed test does not leave threads or
                // sockets running into the next one.
                Stop(form);
                form.Hide();
            }
        }

        // Stops what the form started: its threads, sockets, serial ports and timers.
        public static void Stop(object form)
        {
            // Only fields declared on the form's own type are examined; static ones are skipped
            // because their value is read as null.
            foreach (FieldInfo field in form.GetType().GetFields(All | BindingFlags.DeclaredOnly))
            {
                object value = field.IsStatic ? null : field.GetValue(form);
                if (value is Thread thread && thread.IsAlive)
                    thread.Abort();
                else if (value is Socket socket)
                    socket.Close();
                else if (value is TcpClient client)
                    client.Close();
                else if (value is SerialPort port && port.IsOpen)
                    port.Close();
                else if (value is System.Windows.Forms.Timer timer)
                    timer.Stop();
            }
        }
    }

    // Plays the device on the form's serial port: the port counts as open and each Write is kept in Frames; 20 ms
    // later the reply to it waits on the port and the form's SerialPort_CfgDataReceived reads it, as DataReceived
    // would (Mono never raises it).
    class SerialDevice : RealProxy
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        public readonly List<byte[]> Frames = new List<byte[]>();
        readonly Queue<byte> line = new Queue<byte>();
        readonly SerialPort port;
        readonly Form form;
        readonly Func<byte[], byte[]> reply;

        /// <summary>
        /// The proxy takes the type of the port's private stream so it can replace it, and is_open
        /// makes IsOpen true without opening any device.
        /// </summary>
        public SerialDevice(Form form, Func<byte[], byte[]> reply) : base(typeof(SerialPort).GetField("stream", Private).FieldType)
        {
            this.form = form;
            this.reply = reply;
            port = Ui.Get<SerialPort>(form, "serialPort_Cfg");
            typeof(SerialPort).GetField("stream", Private).SetValue(port, GetTransparentProxy());
            typeof(SerialPort).GetField("is_open", Private).SetValue(port, true);
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            Type type = ((MethodInfo)call.MethodBase).ReturnType;
            // Calls not handled below return the default: 0 or false for value types, null
            // otherwise.
            object value = type.IsValueType && type != typeof(void) ? Activator.CreateInstance(type) : null;
            // Shared with the reply thread, which fills line under the same lock.
            lock (line)
            {
                if (call.MethodName == "Write")
                {
                    // Only the slice given by offset and count is kept.
                    byte[] frame = ((byte[])call.Args[0]).Skip((int)call.Args[1]).Take((int)call.Args[2]).ToArray();
                    Frames.Add(frame);
                    byte[] answer = reply(frame);
                    // The reply comes from another thread after 20 ms, so Write returns first and
                    // the handler runs off the UI thread.
                    new Thread(() =>
                    {
                        Thread.Sleep(20);
                        lock (line)
                            answer.ToList().ForEach(line.Enqueue);
                        // If Stop closed the port in the meantime, no data event is raised.
                        if (port.IsOpen)
                            Ui.Call(form, "SerialPort_CfgDataReceived", port, null);
                    }).Start();
                }
                else if (call.MethodName == "get_BytesToRead")
                {
                    value = line.Count;
                }
                else if (call.MethodName == "Read")
                {
                    var buffer = (byte[])call.Args[0];
                    int count = 0;
                    // Returns at most the count asked for, fewer if fewer bytes wait, and 0 when
                    // the line is empty.
                    for (; count < (int)call.Args[2] && line.Count > 0; count++)
                        buffer[(int)call.Args[1] + count] = line.Dequeue();
                    value = count;
                }
            }
            return new ReturnMessage(value, null, 0, call.LogicalCallContext, call);
        }
    }
}
