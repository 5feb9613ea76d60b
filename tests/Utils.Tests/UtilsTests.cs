using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Calrinix.Utils;
using Xunit;

namespace Utils.Tests
{
    /// <summary>Collects trace lines so a test can wait for what the code under test traced.</summary>
    class TraceCollector : TraceListener
    {
        readonly StringBuilder text = new StringBuilder();

        public override void Write(string message) { lock (text) text.Append(message); }
        public override void WriteLine(string message) { lock (text) text.AppendLine(message); }

        public bool WaitFor(string part, string otherPart, int milliseconds)
        {
            for (int waited = 0; waited < milliseconds; waited += 50)
            {
                lock (text)
                    if (text.ToString().Contains(part) || text.ToString().Contains(otherPart))
                        return true;
                Thread.Sleep(50);
            }
            return false;
        }

        public override string ToString() { lock (text) return text.ToString(); }
    }

    public class UtilsTests
    {
        [Fact]
        public void ToMD5_GivesLowerCaseHexDigestOfTheText()
        {
            Assert.Equal("5f4dcc3b5aa765d61d8327deb882cf99", "password".ToMD5());
            // text beyond Latin-1 is hashed as its UTF-8 bytes
            Assert.Equal("33c89df2492e8d3efda719c849b530ea", "\u0141\u00f3d\u017a".ToMD5());
        }

        [Fact]
        public void PhoneNumber_Clean_KeepsShortNumbersAfterA44Prefix()
        {
            Assert.Equal("01", PhoneNumber.Clean("441"));
            Assert.Equal("01", PhoneNumber.Clean("4401"));
        }

        [Fact]
        public void Split_DropsEmptyPieces_AndAcceptsOneCharacterOnly()
        {
            Assert.Equal(new List<string> { "a", "b" }, StringUtils.Split("a,,b,", ","));
            Assert.Empty(StringUtils.Split(",,", ","));
            Assert.Throws<ArgumentException>(() => StringUtils.Split("a,b", ",,"));
        }

        [Fact]
        public void FileUtils_MD5Matches_ChecksAFileAgainstTheExpectedDigest()
        {
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllText(file, "password");
                Assert.True(FileUtils.MD5Matches("5f4dcc3b5aa765d61d8327deb882cf99", file));
                Assert.False(FileUtils.MD5Matches("00000000000000000000000000000000", file));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Fact]
        public void AppConfig_ReadsYesNoOptionsFromAppSettings()
        {
            Assert.True(AppConfig.GetBooleanOptionValue(AppConfig.EnableMigrationWizard));   // "on"
            Assert.False(AppConfig.GetBooleanOptionValue(AppConfig.UseAlternativeFtpPort));  // "no"
            Assert.False(AppConfig.GetBooleanOptionValue(AppConfig.ExtendedSageLogging));    // absent
        }

        // The assemblies carry no version (0.0.0.0), so the dev-build check stops the send before the
        // DisableHeartbeat=yes check of this test's config is reached; either way nothing is sent.
        [Fact]
        public void HeartbeatSender_DevBuildOrDisableHeartbeatYes_SendsNothing()
        {
            var trace = new TraceCollector();
            Trace.Listeners.Add(trace);
            try
            {
                HeartbeatSender.SendHeartbeatAsync(new HeartbeatParameter(HeartbeatConstants.Startup, "Test Co"), false);
                Assert.True(trace.WaitFor("Heartbeat not sent", "Heartbeat NOT sent", 5000), trace.ToString());
                Assert.DoesNotContain("Sending heartbeat", trace.ToString());
            }
            finally
            {
                Trace.Listeners.Remove(trace);
            }
        }

        [Fact]
        public void EventLogger_LogException_ReportsTheProblemWithItsStackTrace()
        {
            var trace = new TraceCollector();
            Trace.Listeners.Add(trace);
            try
            {
                try
                {
                    throw new InvalidOperationException("outer", new FormatException("inner cause"));
                }
                catch (Exception ex)
                {
                    EventLogger.LogException(ex, "Utils.Tests");
                }

                string report = trace.ToString();
                Assert.Contains("Handled: yes", report);
                Assert.Contains("System.InvalidOperationException: outer", report);
                Assert.Contains("inner cause", report);
            }
            finally
            {
                Trace.Listeners.Remove(trace);
            }
        }
    }
}
