/*
 * Exercises background-music handling against generated WAV files and a local HTTP server:
 * measuring WAV duration, mixing a recording with a chosen tune through the choosing form, and
 * downloading a tune through the download control. Each test instance gets its own fresh database
 * folder, which also holds the generated files. The forms are driven through private fields and
 * handlers found by reflection, and the message loop is pumped by hand until an asynchronous
 * result shows up.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using model;
using Xunit;

namespace JalvoVio.Tests
{
    /// <summary>
    /// Background music: duration, choosing and mixing a tune, downloading one, under X (xvfb-run).
    /// </summary>
    public class MusicTests
    {
        private readonly string dir = TestDb.Fresh();

        /// <summary>
        /// Pumps Windows messages until the condition holds or 15 seconds pass; it never fails by
        /// itself, so a timeout surfaces in the asserts that follow.
        /// </summary>
        private static void Pump(Func<bool> done)
        {
            Stopwatch sw = Stopwatch.StartNew();
            while (!done() && sw.Elapsed.TotalSeconds < 15)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Reads a private instance field by name; a field of another type yields null, and a
        /// missing name throws.
        /// </summary>
        private static T Get<T>(object o, string name) where T : class
        {
            return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o) as T;
        }

        /// <summary>
        /// A 16-bit mono WAV of the given seconds at 8 kHz, a tone when loud.
        /// </summary>
        private static void WriteWav(string path, double seconds, bool loud, bool listChunk = false)
        {
            using (BinaryWriter w = new BinaryWriter(File.Create(path)))
            {
                // Two bytes per sample: 2.5 seconds gives 20000 samples and 40000 data bytes.
                int bytes = (int)(seconds * 8000) * 2;
                // The RIFF size counts the 36 header bytes after it plus the data, plus 12 for the
                // optional LIST chunk.
                w.Write("RIFF".ToCharArray()); w.Write(36 + bytes + (listChunk ? 12 : 0)); w.Write("WAVEfmt ".ToCharArray());
                // fmt chunk of size 16: PCM, one channel, 8000 Hz, 16000 bytes per second, 2-byte
                // blocks, 16 bits per sample.
                w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(16000); w.Write((short)2); w.Write((short)16);
                if (listChunk)
                {
                    // An INFO list whose 4-byte size covers only the "INFO" tag, placed before the
                    // data chunk so a reader has to skip it.
                    w.Write("LIST".ToCharArray()); w.Write(4); w.Write("INFO".ToCharArray());
                }
                w.Write("data".ToCharArray()); w.Write(bytes);
                for (int i = 0; i < bytes / 2; i++)
                {
                    w.Write(loud ? (short)(8000 * Math.Sin(i * 0.3)) : (short)0);
                }
            }
        }

        [Fact]
        public void WavDurationIsItsLengthInSeconds()
        {
            string file = Path.Combine(dir, "three.wav");
            WriteWav(file, 3, true);
            Assert.Equal(3, GetWAVFileDuration.GetDuration(file));
            WriteWav(file, 2.5, true);
            Assert.Equal(2.5, GetWAVFileDuration.GetDuration(file));
            WriteWav(file, 2, true, true);
            Assert.Equal(2, GetWAVFileDuration.GetDuration(file));
            // A missing file is expected to give 0 rather than throw.
            Assert.Equal(0, GetWAVFileDuration.GetDuration(Path.Combine(dir, "none.wav")));
        }

        [Fact]
        public void NextMixesTheRecordingWithTheChosenTuneAndHandsOn()
        {
            string recording = Path.Combine(Application.StartupPath, "Recording");
            Directory.CreateDirectory(recording);
            // The tune is copied from the test output into the Recording folder under the
            // application's startup path.
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Recording", "喜庆.wav"), Path.Combine(recording, "喜庆.wav"), true);
            GlobalModel.FilePath = Path.Combine(dir, "Record.wav");
            WriteWav(GlobalModel.FilePath, 2, true);
            string next = null;
            ChooseBackGroundMusic frm = new ChooseBackGroundMusic();
            frm.changeFormDelegate = s => next = s;
            frm.Show();
            RadioButton tune = Get<RadioButton>(frm, "radioButton2");
            tune.Checked = true;
            // Setting Checked does not raise Click, so the click handler is invoked directly.
            typeof(ChooseBackGroundMusic).GetMethod("radioButton2_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(frm, new object[] { tune, EventArgs.Empty });
            Get<Button>(frm, "btNext").PerformClick();
            Pump(() => next != null);

            Assert.Equal("SendRecordOnline", next);
            Assert.Equal(Path.Combine(Application.StartupPath, "Recording\\CompoundRecord.wav"), GlobalModel.CompoundFilePath);
            // Precision 0 compares after rounding, so the mix only has to last about as long as
            // the 2-second recording.
            Assert.Equal(2, GetWAVFileDuration.GetDuration(GlobalModel.CompoundFilePath), 0);
            frm.Close();
            Directory.Delete(recording, true);
        }

        [Fact]
        public void DownloadFetchesTheTuneIntoTheMusicFolderAndOffersToPlayIt()
        {
            // 300000 bytes cycling through 0 to 255, so any lost or reordered chunk changes the
            // saved file.
            byte[] tune = Enumerable.Range(0, 300000).Select(i => (byte)i).ToArray();
            // Binding to port 0 lets the system pick a free port, which is then released for the
            // HTTP listener.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            HttpListener server = new HttpListener();
            server.Prefixes.Add("http://127.0.0.1:" + port + "/");
            server.Start();
            // Serves exactly one request, with the content length set before the body is written.
            new Thread(() =>
            {
                HttpListenerContext c = server.GetContext();
                c.Response.ContentLength64 = tune.Length;
                c.Response.OutputStream.Write(tune, 0, tune.Length);
                c.Response.Close();
            }).Start();
            GlobalModel.BackgroundMusic = dir;
            UCDownMusic down = new UCDownMusic();
            // The control is placed on a shown form so it has a window handle.
            Form host = new Form();
            host.Controls.Add(down);
            host.Show();
            down.SetUrl("http://127.0.0.1:" + port + "/tune.wav");
            down.SetShowFileName("新曲.wav");
            Button button = Get<Button>(down, "btnDown");
            button.PerformClick();
            Pump(() => button.Text == "播放");
            server.Stop();

            Assert.Equal("播放", button.Text);
            Assert.Equal(tune, File.ReadAllBytes(Path.Combine(dir, "新曲.wav")));
            host.Close();
        }
    }
}
