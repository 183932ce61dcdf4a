/*
 * Checks that Logging.write appends an error-marked line to log/log.txt and leaves the earlier
 * content untouched.
 */
using System.IO;
using SSD_Main.log;
using Xunit;

namespace SSD_Main.Tests
{
    public class LoggingTests
    {
        [Fact]
        public void WriteAppendsDatedLineToLogFile()
        {
            string before = File.Exists("log/log.txt") ? File.ReadAllText("log/log.txt") : "";
            new Logging().write("Testeintrag 4711", true, "LoggingTests.cs");
            string after = File.ReadAllText("log/log.txt");
            Assert.StartsWith(before, after);
            // Searching only the appended part keeps an older identical entry from passing.
            Assert.Contains("[FEHLER] LoggingTests.cs: Testeintrag 4711", after.Substring(before.Length));
        }
    }
}
