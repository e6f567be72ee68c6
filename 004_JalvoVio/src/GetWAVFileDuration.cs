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
            WavInfo wMP3InformationStruct=new WavInfo();
            System.IO.FileInfo fileInfo = new System.IO.FileInfo(strpath);

            FileStream fs = fileInfo.OpenRead();
            // Files shorter than the 44-byte canonical header skip parsing and leave every field
            // at its default.
            if (fs.Length >= 44)
            {
                byte[] db = new byte[44];
                fs.Read(db, 0, 44);
                // The data chunk is assumed to start right after a 16-byte fmt chunk at offset 36;
                // other layouts yield a wrong datasize.
                if (Encoding.Default.GetString(db, 0, 4) == "RIFF"
                    && Encoding.Default.GetString(db, 8, 4) == "WAVE"
                    && Encoding.Default.GetString(db, 12, 4) == "fmt ")
                {


                    wMP3InformationStruct.groupid = Encoding.Default.GetString(db, 0, 4);
                    //文件总长度
                    wMP3InformationStruct.filesize = System.BitConverter.ToInt32(db, 4);
                    //数据格式：
                    wMP3InformationStruct.rifftype = Encoding.Default.GetString(db, 8, 4);

                    wMP3InformationStruct.chunkid = Encoding.Default.GetString(db, 12, 4);
                    wMP3InformationStruct.chunksize = System.BitConverter.ToInt32(db, 16);
                    wMP3InformationStruct.wformattag = System.BitConverter.ToInt16(db, 20);
                    //双通道1
                    wMP3InformationStruct.wchannels = System.BitConverter.ToUInt16(db, 22);
                    //采样率44100
                    wMP3InformationStruct.dwsamplespersec = System.BitConverter.ToUInt32(db, 24);
                    //传输速率176400
                    wMP3InformationStruct.dwavgbytespersec = System.BitConverter.ToUInt32(db, 28);

                    wMP3InformationStruct.wblockalign = System.BitConverter.ToUInt16(db, 32);
                    //采样精度
                    wMP3InformationStruct.wbitspersample = System.BitConverter.ToUInt16(db, 34);
                    wMP3InformationStruct.datachunkid = Encoding.Default.GetString(db, 36, 4);
                    // Offset 40 holds the data chunk length in bytes, read as little-endian on the
                    // usual platforms.
                    wMP3InformationStruct.datasize = System.BitConverter.ToInt32(db, 40);
                }
          }
            // Close runs only if no exception occurs between opening and here.
            fs.Close();
            return (WavInfo)wMP3InformationStruct;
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
                WavInfo wMP3InformationStruct = GetWavInfo(strpath);

                // Integer division of two ulongs truncates: 176400 bytes per second and 441000
                // data bytes give 2, not 2.5. When the header check fails, dwavgbytespersec stays
                // 0 and the division throws, so the catch below returns 0.
                return (ulong)wMP3InformationStruct.datasize / wMP3InformationStruct.dwavgbytespersec;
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
