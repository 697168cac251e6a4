using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using webscrsvr.Properties;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace webscrsvr.Tests
{
    /// <summary>
    /// Every test starts from the default settings, stored under a folder of this test run
    /// (Mono keeps user.config below $XDG_DATA_HOME), never the user's own.
    /// </summary>
    public abstract class TestBase : IDisposable
    {
        static TestBase()
        {
            string dir = Path.Combine(Path.GetTempPath(), "webscrsvr-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", dir);
            Environment.SetEnvironmentVariable("MONO_BROWSER_ENGINE", "webkit");
        }

        protected TestBase()
        {
            settings.Default.Reset();
        }

        public virtual void Dispose()
        {
            // Takes what the test left queued, such as the quit message of Application.Exit,
            // which would otherwise end the next modal dialog at once.
            Application.DoEvents();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
            {
                form.Dispose();
            }
        }

        /// <summary>Writes a page of the given number of lines and gives its file address.</summary>
        protected static string Page(int lines)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".html");
            File.WriteAllLines(file, Enumerable.Range(0, lines).Select(i => "<p>" + i + "</p>"));
            return new Uri(file).ToString();
        }

        /// <summary>Stores the addresses as frmOption does and opens the screensaver (/s) on a small screen.</summary>
        protected static frmBrowser ShowBrowser(params string[] addresses)
        {
            settings.Default.AddressList = string.Concat(addresses.Select(a => a + "|"));
            frmBrowser browser = new frmBrowser(new System.Drawing.Rectangle(0, 0, 400, 300));
            browser.Show();
            return browser;
        }

        protected static T Get<T>(object target, string name)
        {
            return (T)Field(target, name).GetValue(target);
        }

        protected static void Set(object target, string name, object value)
        {
            Field(target, name).SetValue(target, value);
        }

        protected static object Call(object target, string name, params object[] args)
        {
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                MethodInfo method = type.GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (method != null) return method.Invoke(target, args);
            }
        }

        private static FieldInfo Field(object target, string name)
        {
            for (Type type = target.GetType(); ; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (field != null) return field;
            }
        }

        /// <summary>Pumps messages until the condition holds or the seconds have passed.</summary>
        protected static bool PumpUntil(Func<bool> condition, double seconds)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.Now > end) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
            return true;
        }

        /// <summary>
        /// Runs an action that opens a modal dialog, answers the dialog once it is open
        /// (MessageBoxForm is Mono's message box, DialogForm its file dialog) and tells whether it opened.
        /// </summary>
        protected static bool AnswerDialog(string dialogType, Action open, Action<Form> answer)
        {
            bool answered = false;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == dialogType && f.Visible);
                if (dialog != null)
                {
                    timer.Stop();
                    answered = true;
                    answer(dialog);
                }
            };
            timer.Start();
            open();
            timer.Dispose();
            return answered;
        }
    }
}
