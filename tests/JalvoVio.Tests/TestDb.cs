using System;
using System.IO;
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
    }
}
