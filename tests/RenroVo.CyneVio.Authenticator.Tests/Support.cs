/*
 * Shared plumbing for the sign-in tests. BackEndServer runs the stubbed back end as a separate
 * dotnet process on a free loopback port and points Settings at it. MainWindow sets environment
 * variables and a field file, then builds and shows frmMain. Ui supplies a wait that pumps
 * messages and reflection access to the form's private members. Because these waits run the
 * message loop on the test thread, tests run one at a time.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NorthernApex.Logger;
using RenroVo.CyneVio.Authenticator.My;
using Xunit;

// One window and one message loop at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenroVo.CyneVio.Authenticator.Tests
{
    /// <summary>
    /// Rows of stubs/BackEnd/seed.json that the tests rely on, and the stand-in reader's id.
    /// </summary>
    internal static class Seed
    {
        public const string ReaderId = "4711";          // In Service, vendor 1
        public const string RetiredReaderId = "4712";   // not in service, vendor 1
        public const string Alice = "9a2f6c1e-3b7d-4e58-8c0a-5d1e7f2b4c01";  // valid, vendor 1
        public const string Bob = "9a2f6c1e-3b7d-4e58-8c0a-5d1e7f2b4c02";    // not valid
        public const string Carol = "9a2f6c1e-3b7d-4e58-8c0a-5d1e7f2b4c03";  // valid, vendor 2
    }

    /// <summary>
    /// The back-end stand-in, started on a free port for one test class; the settings point at it.
    /// </summary>
    public sealed class BackEndServer : IDisposable
    {
        private readonly Process _process;
        public readonly string Url;

        public BackEndServer()
        {
            // Binding to port 0 lets the OS pick a free port; the listener is stopped so that the
            // back end can bind that port itself.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();

            // The most recently written BackEnd.dll under any build output folder is used, so an
            // older Debug or Release build is not picked over a newer one.
            string dll = Directory.GetFiles(Path.Combine(Ui.RepoRoot, "stubs", "BackEnd", "bin"), "BackEnd.dll", SearchOption.AllDirectories)
                                  .OrderByDescending(File.GetLastWriteTimeUtc).First();
            _process = Process.Start(new ProcessStartInfo("dotnet", "\"" + dll + "\" " + port) { UseShellExecute = false });
            // Connecting is retried while messages are pumped, for up to 30 seconds, until the
            // process accepts on the port; the fixture fails if it never does.
            Assert.True(Ui.Pump(() => Listening(port), 30000));
            Url = "http://localhost:" + port + "/";
            Settings.Default.BackEndUrl = Url;
        }

        private static bool Listening(int port)
        {
            try
            {
                new TcpClient("127.0.0.1", port).Close();
                return true;
            }
            catch (SocketException)
            {
                return false;
            }
        }

        /// <summary>
        /// The JSON the back end holds at api/{path}, asked for off the window's thread while the
        /// window's own calls go on.
        /// </summary>
        public string Get(string path)
        {
            // The download runs on the thread pool while this thread keeps pumping; if the
            // 30-second wait runs out, Result still blocks until the download finishes or throws.
            Task<string> get = Task.Run(() =>
            {
                using (WebClient web = new WebClient())
                    return web.DownloadString(Url + "api/" + path);
            });
            Ui.Pump(() => get.IsCompleted, 30000);
            return get.Result;
        }

        public void Post(string path, string json)
        {
            using (WebClient web = new WebClient())
            {
                web.Headers[HttpRequestHeader.ContentType] = "application/json";
                web.UploadString(Url + "api/" + path, json);
            }
        }

        public void Dispose()
        {
            _process.Kill();
            _process.WaitForExit(5000);
        }
    }

    internal static class Ui
    {
        public static readonly string RepoRoot = FindRoot();
        public static readonly string LogFile = Path.Combine(Path.GetTempPath(), "authenticator-tests-" + Process.GetCurrentProcess().Id + ".log");

        /// <summary>
        /// This runs on first use of any Ui member, which is the fixture's RepoRoot lookup, so the
        /// log path is set before the back end starts or any window is built.
        /// </summary>
        static Ui()
        {
            LogWriter.Default.Path = LogFile;
        }

        private static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up to the first ancestor that holds a stubs folder. For R\bin\Debug\, TrimEnd
            // gives R\bin\Debug, and its parent is R\bin rather than the same folder again.
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
            return dir;
        }

        public static string Log()
        {
            return File.Exists(LogFile) ? File.ReadAllText(LogFile) : "";
        }

        /// <summary>
        /// Runs the message loop until the condition holds; false when it did not in time.
        /// </summary>
        public static bool Pump(Func<bool> until, int timeoutMs = 15000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            // The condition is checked before any pumping, so one that already holds returns true
            // at once. Otherwise each round handles pending messages and sleeps 10 ms, so a 1000
            // ms timeout allows at most about 100 rounds.
            while (!until())
            {
                if (watch.ElapsedMilliseconds > timeoutMs)
                    return false;
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return true;
        }

        private const BindingFlags Any = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(object target, string name)
        {
            // Only fields are looked up, public or not; a wrong name makes GetField return null
            // and this throws NullReferenceException.
            return (T)target.GetType().GetField(name, Any).GetValue(target);
        }

        public static void Set(object target, string name, object value)
        {
            target.GetType().GetField(name, Any).SetValue(target, value);
        }

        public static object Call(object target, string name, params object[] args)
        {
            // Single needs exactly one method with this name and argument count; none, or several
            // such overloads, throw InvalidOperationException.
            MethodInfo method = target.GetType().GetMethods(Any).Single(m => m.Name == name && m.GetParameters().Length == args.Length);
            return method.Invoke(target, args);
        }
    }

    /// <summary>
    /// The main window, created as Program creates it and shown, with the stand-in reader
    /// (when asked for) and a field file listing the tags on it.
    /// </summary>
    internal sealed class MainWindow : IDisposable
    {
        public readonly frmMain Form;
        private readonly string _fieldFile = Path.GetTempFileName();

        public MainWindow(bool withReader, params string[] tags)
        {
            // Installs a Windows Forms context on the test thread, so continuations the form
            // awaits resume here, where Pump runs the loop.
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            SetField(tags);
            // Both variables are set before frmMain is constructed; null deletes the reader id, so
            // a window without a reader does not inherit an earlier test's value.
            Environment.SetEnvironmentVariable("FEIG_FIELD", _fieldFile);
            Environment.SetEnvironmentVariable("FEIG_READER_ID", withReader ? Seed.ReaderId : null);
            Form = new frmMain();
            Form.Show();
            if (withReader)
                Assert.True(Ui.Pump(() => Get<FeigControl>("reader").IsConnected));
        }

        public void SetField(params string[] tags)
        {
            // The whole tag list is written to a side file first and then copied over the field
            // file in one call, which replaces its contents.
            string next = _fieldFile + ".next";
            File.WriteAllLines(next, tags);
            File.Copy(next, _fieldFile, true);
            File.Delete(next);
        }

        public T Get<T>(string name)
        {
            return Ui.Get<T>(Form, name);
        }

        public object Call(string name, params object[] args)
        {
            return Ui.Call(Form, name, args);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            File.Delete(_fieldFile);
        }
    }
}
