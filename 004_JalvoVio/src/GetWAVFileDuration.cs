using System;
using System.IO;
using System.Text;

namespace JalvoVio
{
    public  class GetWAVFileDuration
    {
        
        private struct WavInfo
        {
            public string groupid;//RIFF
            public string rifftype;//WAVE
            public long filesize;
            public string chunkid;//fmt
            public long chunksize;
            public Int16 wformattag;//1
            public ushort wchannels;//双通道1
            public ulong dwsamplespersec; //采样率44100
            public ulong dwavgbytespersec; //传输速率176400
            public ushort wblockalign;
            public ushort wbitspersample;//16

            public string datachunkid;//data
            public long datasize;
        }

        private static WavInfo GetWavInfo(string strpath)
        {
            WavInfo wavInfo=new WavInfo();
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(strpath);

            FileStream fs = fileInfo.OpenRead();
            // Files shorter than the 44-byte canonical header skip parsing and leave every field
            // at its default.
            if (fs.Length >= 44)
            {
                byte[] db = new byte[44];
                fs.Read(db, 0, 44);
                // The fmt chunk is read at offset 12; the data chunk is looked up after it.
                if (Encoding.Default.GetString(db, 0, 4) == "RIFF"
                    && Encoding.Default.GetString(db, 8, 4) == "WAVE"
                    && Encoding.Default.GetString(db, 12, 4) == "fmt ")
                {


                    wavInfo.groupid = Encoding.Default.GetString(db, 0, 4);
                    //文件总长度
                    wavInfo.filesize = System.BitConverter.ToInt32(db, 4);
                    //数据格式：
                    wavInfo.rifftype = Encoding.Default.GetString(db, 8, 4);

                    wavInfo.chunkid = Encoding.Default.GetString(db, 12, 4);
                    wavInfo.chunksize = System.BitConverter.ToInt32(db, 16);
                    wavInfo.wformattag = System.BitConverter.ToInt16(db, 20);
                    //双通道1
                    wavInfo.wchannels = System.BitConverter.ToUInt16(db, 22);
                    //采样率44100
                    wavInfo.dwsamplespersec = System.BitConverter.ToUInt32(db, 24);
                    //传输速率176400
                    wavInfo.dwavgbytespersec = System.BitConverter.ToUInt32(db, 28);

                    wavInfo.wblockalign = System.BitConverter.ToUInt16(db, 32);
                    //采样精度
                    wavInfo.wbitspersample = System.BitConverter.ToUInt16(db, 34);
                    // The data chunk follows the fmt chunk, after any other chunks (such as LIST);
                    // its header holds the id and the length in bytes, little-endian.
                    fs.Seek(20 + wavInfo.chunksize, SeekOrigin.Begin);
                    while (fs.Read(db, 36, 8) == 8 && Encoding.Default.GetString(db, 36, 4) != "data")
                    {
                        // A chunk of odd length is followed by one pad byte.
                        uint skipped = System.BitConverter.ToUInt32(db, 40);
                        fs.Seek(skipped + (skipped & 1), SeekOrigin.Current);
                    }
                    wavInfo.datachunkid = Encoding.Default.GetString(db, 36, 4);
                    wavInfo.datasize = System.BitConverter.ToInt32(db, 40);
                }
          }
            // Close runs only if no exception occurs between opening and here.
            fs.Close();
            return wavInfo;
        }
        /// <summary>
        /// 计算音频的大小 单位是秒
        /// </summary>
        /// <param name="strpath"></param>
        /// <returns></returns>
        public static  double GetDuration(string strpath)
        {
            try
            {
                WavInfo wavInfo = GetWavInfo(strpath);

                // Decimal division keeps the fraction: 176400 bytes per second and 441000 data
                // bytes give 2.5. When the header check fails, dwavgbytespersec stays 0 and the
                // division throws, so the catch below returns 0.
                return (double)((decimal)wavInfo.datasize / wavInfo.dwavgbytespersec);
            }
            catch
            {
                // Any failure (missing file, unreadable stream, bad header or zero byte rate) ends
                // here as a zero duration.
                return 0;
            }
        }
    }
}
