/*
 * Plain holder for one background-music entry: a holiday label, a float volume, and a download
 * file name and URL, each read and written directly with no checks.
 */
using System;
using System.Data.OleDb;
using System.Runtime.Serialization.Json;

namespace model
{
    public class BackGroundMusic
    {
        private float _volume;
        private String _downfilename ;
        private String _downUrl;
        private String _holiday;

        public string Holiday { get => _holiday; set => _holiday = value; }
        public float Volume { get => _volume; set => _volume = value; }
        public string Downfilename { get => _downfilename; set => _downfilename = value; }
        public string DownUrl { get => _downUrl; set => _downUrl = value; }

    }
}
