using System;
using System.IO;

namespace SSD_Main.log
{
    public class Logging
    {
        private static readonly object sync = new object();

        // Hängt eine Zeile mit Datum, Art und Quelle an log/log.txt im aktuellen Verzeichnis an.
        public void write(string text, bool isError, string source)
        {
            lock (sync)
            {
                Directory.CreateDirectory("log");
                File.AppendAllText(Path.Combine("log", "log.txt"), DateTime.Now.ToString("dd.MM.yyyy HH:mm:ss") + (isError ? " [FEHLER] " : " [INFO] ") + source + ": " + text + Environment.NewLine);
            }
        }
    }
}
