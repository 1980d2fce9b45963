/*
 * Checks that WLog.ErrorLimit caps how often each key is logged, using an in-memory NLog target,
 * and that WLog writes entries to a file under local application data that UpdateLogFilePath
 * relocates. Also checks the Rotate and NewLength extensions on Vector2.
 */
using System;
using System.IO;
using System.Numerics;
using NLog.Targets;
using Xunit;

namespace Belraren.Tests
{
    public class LogTests
    {
        [Fact]
        public void ErrorLimitLogsEachKeyAtMostLimitTimes()
        {
            // The next line adds a rule to LogManager.Configuration, so the configuration must
            // exist once this constructor has run.
            new WLog("BelrarenTests");
            var memory = new MemoryTarget("memory") { Layout = "${message}" };
            NLog.LogManager.Configuration.AddRuleForAllLevels(memory);
            // Existing loggers only pick up the new target after they are reconfigured.
            NLog.LogManager.ReconfigExistingLoggers();

            for (int i = 0; i < 5; i++)
            {
                WLog.ErrorLimit("limit-key", 3, "twice " + i);
                WLog.ErrorLimit("zero-key", 0, "zero " + i);
            }
            WLog.Error("plain");
            WLog.Info("info");

            // With limit 3 the key is logged for i = 0, 1 and 2. With limit 0 the first call still
            // gets through. Error and Info are not limited.
            Assert.Equal(new[] { "twice 0", "zero 0", "twice 1", "twice 2", "plain", "info" }, memory.Logs);
        }

        private static string Read(string file)
        {
            // FileShare.ReadWrite lets the file be read while the logger still holds it open for
            // writing.
            using (var reader = new StreamReader(new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
            {
                return reader.ReadToEnd();
            }
        }

        [Fact]
        public void Log4NetMembersWriteTheShippedRollingFileAndUpdateLogFilePathMovesIt()
        {
            var localData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            var first = Path.Combine(localData, "Belraren", "log-belraren-s.log");
            var moved = Path.Combine(localData, "BelrarenLogTest", "log-belraren-s.log");
            WLog.Info(typeof(LogTests), new Exception("info entry"));
            WLog.Error(typeof(LogTests), new Exception("error entry"));
            Assert.Contains("INFO  Belraren.WLog - LogTests", Read(first));
            Assert.Contains("error entry", Read(first));

            // Later entries go to a file of the same name under the given folder, and the old file
            // stops receiving them.
            WLog.UpdateLogFilePath("BelrarenLogTest");
            WLog.Info(typeof(LogTests), new Exception("moved entry"));
            Assert.Contains("moved entry", Read(moved));
            Assert.DoesNotContain("moved entry", Read(first));
        }

        [Fact]
        public void Vector2RotateTurnsCounterclockwiseAndNewLengthKeepsTheDirection()
        {
            // Rotate takes degrees, and a positive angle turns counterclockwise: (1,0) becomes
            // (0,1).
            var turned = new Vector2(1, 0).Rotate(90);
            Assert.Equal(0, turned.X, 5);
            Assert.Equal(1, turned.Y, 5);

            // (3,4) has length 5, so scaling to 10 gives (6,8). The zero vector, which has no
            // direction, becomes (2,0) along the x axis.
            var longer = new Vector2(3, 4).NewLength(10);
            Assert.Equal(6, longer.X, 4);
            Assert.Equal(8, longer.Y, 4);
            var fromZero = Vector2.Zero.NewLength(2);
            Assert.Equal(2, fromZero.X, 5);
            Assert.Equal(0, fromZero.Y, 5);
        }
    }
}
