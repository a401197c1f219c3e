using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using gui.Model;
using gui.Model.MainForm;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// Pages, media files and form driving shared by the tests.
    /// </summary>
    static class Kit
    {
        public const string PAGE = "title=Clip\nduration=61\nstream=Medium|FLV|clip.flv\n";
        private static readonly BlockingCollection<Action> UiWork = new BlockingCollection<Action>();
        private const string RegistryRoot = @"SOFTWARE\guiTests";
        private static readonly string TempRoot = Path.Combine(Path.GetTempPath(), "guiTests");

        static Kit()
        {
            // The tests keep the accounts and the output folder apart from the user's, and start
            // on none of an earlier run's.
            Registry.CurrentUser.DeleteSubKeyTree(RegistryRoot, false);
            Registry.LocalMachine.DeleteSubKeyTree(RegistryRoot, false);
            if (Directory.Exists(TempRoot))
                Directory.Delete(TempRoot, true);
            Common.REGISTRY_PATH_ACCOUNTS = RegistryRoot + @"\Accounts";
            Common.REGISTRY_PATH_COMMON = RegistryRoot + @"\Common";
            Thread ui = new Thread(delegate()
            {
                foreach (Action work in UiWork.GetConsumingEnumerable())
                    work();
            });
            ui.IsBackground = true;
            ui.SetApartmentState(ApartmentState.STA);
            ui.Start();
        }

        public static string Folder()
        {
            string dir = Path.Combine(TempRoot, Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            return dir;
        }

        public static byte[] Media(string dir, string name, int size)
        {
            byte[] data = new byte[size];
            new Random(size).NextBytes(data);
            File.WriteAllBytes(Path.Combine(dir, name), data);
            return data;
        }

        /// <summary>
        /// Writes a page into dir and returns its file:// link.
        /// </summary>
        public static string Page(string dir, string text)
        {
            string path = Path.Combine(dir, "page.txt");
            File.WriteAllText(path, text);
            return new Uri(path).AbsoluteUri;
        }

        /// <summary>
        /// Runs a DownloadCommand on the link as the main window does and returns what ParsingFinished gave.
        /// </summary>
        public static Tuple<DownloadManager, ParsingEventArgs> Parse(string link)
        {
            DownloadCommand command = new DownloadCommand(link, null, null, null, null, null);
            Tuple<DownloadManager, ParsingEventArgs> result = null;
            ManualResetEvent done = new ManualResetEvent(false);
            command.ParsingFinished += delegate(object sender, EventArgs e)
            {
                result = Tuple.Create(sender as DownloadManager, (ParsingEventArgs)e);
                done.Set();
            };
            command.execute();
            Assert.True(done.WaitOne(30000));
            return result;
        }

        /// <summary>
        /// Runs a test body on the one thread that all the tests' forms share, as the program's do.
        /// </summary>
        public static void OnUi(Action body)
        {
            Exception failure = null;
            ManualResetEvent done = new ManualResetEvent(false);
            UiWork.Add(delegate
            {
                try
                {
                    body();
                }
                catch (Exception ex)
                {
                    failure = ex;
                }
                finally
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                        form.Dispose();
                    done.Set();
                }
            });
            done.WaitOne();
            if (failure != null)
                throw new Exception(failure.Message, failure);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds, for at most 30 seconds.
        /// </summary>
        public static void Until(Func<bool> condition)
        {
            DateTime end = DateTime.Now.AddSeconds(30);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        public static T Open<T>() where T : Form
        {
            T form = null;
            Until(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault()) != null);
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                    return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        /// <summary>
        /// Raises a control's event as the user would, through its On... method.
        /// </summary>
        public static void Raise(Control control, string eventName, EventArgs args = null)
        {
            MethodInfo method = typeof(Control).GetMethod("On" + eventName, BindingFlags.Instance | BindingFlags.NonPublic);
            method.Invoke(control, new object[] { args ?? EventArgs.Empty });
        }

        public static void Click(Control control)
        {
            Raise(control, "Click");
            Raise(control, "MouseClick", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
        }
    }
}
