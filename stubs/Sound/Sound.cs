// Stand-in for the sound library the program plays and mixes its background music with. There is
// no sound device here: Play only remembers the file. The duration and the mixing are done for
// real on the WAV files, with NAudio.
using System;
using System.IO;
using System.Text;
using NAudio.Wave;
using NAudio.Wave.SampleProviders;

namespace Sound.MP3Compressor
{
    public class MP3Player
    {
        private string _file;

        public void Play(string file)
        {
            _file = file;
        }

        public void Stop()
        {
            _file = null;
        }

        /// <summary>
        /// Length in whole seconds of the file being played, 0 when none.
        /// </summary>
        public int GetDuration()
        {
            if (_file == null)
            {
                return 0;
            }
            using (WaveFileReader reader = new WaveFileReader(_file))
            {
                return (int)reader.TotalTime.TotalSeconds;
            }
        }
    }
}

namespace Sound.Mixer
{
    public class MakeMix
    {
        /// <summary>
        /// Writes the voice with the background under it, in the voice's rate and channels and for
        /// the voice's length, as 16-bit PCM.
        /// </summary>
        public bool Mix(string voiceFile, string backgroundFile, string outputFile)
        {
            using (WaveFileReader voice = new WaveFileReader(voiceFile))
            using (WaveFileReader background = new WaveFileReader(backgroundFile))
            {
                ISampleProvider v = voice.ToSampleProvider();
                ISampleProvider b = background.ToSampleProvider();
                if (b.WaveFormat.Channels != v.WaveFormat.Channels)
                {
                    b = v.WaveFormat.Channels == 1 ? (ISampleProvider)new StereoToMonoSampleProvider(b) : new MonoToStereoSampleProvider(b);
                }
                if (b.WaveFormat.SampleRate != v.WaveFormat.SampleRate)
                {
                    b = new WdlResamplingSampleProvider(b, v.WaveFormat.SampleRate);
                }
                MixingSampleProvider mix = new MixingSampleProvider(new ISampleProvider[] { v, new VolumeSampleProvider(b) { Volume = 0.5f } });
                IWaveProvider pcm = new SampleToWaveProvider16(new OffsetSampleProvider(mix) { Take = voice.TotalTime });
                MemoryStream data = new MemoryStream();
                byte[] buffer = new byte[pcm.WaveFormat.AverageBytesPerSecond];
                int read;
                while ((read = pcm.Read(buffer, 0, buffer.Length)) > 0)
                {
                    data.Write(buffer, 0, read);
                }
                // The plain 44-byte header (a 16-byte fmt chunk), which readers of the header expect.
                using (BinaryWriter w = new BinaryWriter(File.Create(outputFile)))
                {
                    WaveFormat f = pcm.WaveFormat;
                    w.Write(Encoding.ASCII.GetBytes("RIFF"));
                    w.Write((int)(36 + data.Length));
                    w.Write(Encoding.ASCII.GetBytes("WAVEfmt "));
                    w.Write(16);
                    w.Write((short)1);
                    w.Write((short)f.Channels);
                    w.Write(f.SampleRate);
                    w.Write(f.AverageBytesPerSecond);
                    w.Write((short)f.BlockAlign);
                    w.Write((short)16);
                    w.Write(Encoding.ASCII.GetBytes("data"));
                    w.Write((int)data.Length);
                    data.WriteTo(w.BaseStream);
                }
                return true;
            }
        }
    }
}
