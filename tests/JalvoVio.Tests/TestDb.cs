using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using model;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace JalvoVio.Tests
{
    /// <summary>
    /// A fresh set of databases, made from the shipped scripts in a temporary folder, for one user.
    /// </summary>
    public static class TestDb
    {
        public const string User = "13800000001";

        public static string Fresh()
        {
            string dir = Path.Combine(Path.GetTempPath(), "jalvovio-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            foreach (string script in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "App_Data"), "*.sql"))
            {
                File.Copy(script, Path.Combine(dir, Path.GetFileName(script)));
            }
            GlobalModel.Basedbstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "Base.mdb");
            GlobalModel.Datadbstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "Data.mdb");
            GlobalModel.Publicdbstr = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Path.Combine(dir, "Public.mdb");
            GlobalModel.UserId = User;
            return dir;
        }

        /// <summary>
        /// Answers every message box shown while the returned timer runs, from inside its modal loop.
        /// </summary>
        public static Timer Answer(DialogResult result)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToArray())
                {
                    box.DialogResult = result;
                }
            };
            timer.Start();
            return timer;
        }
    }
}
