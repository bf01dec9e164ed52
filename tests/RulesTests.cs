/*
 * Checks the Pelviria string helpers, the parsing of record status and message mode, the FSLS
 * passage marking, and TCP_Connector against a loopback listener. Each Fact builds its input
 * inline as hex text, so the expected values also serve as worked examples of the field layouts.
 * Only the connector test holds state: it sets ExceptionLogger.logger and drives a real socket. It
 * uses Ui.WaitFor to pump messages while the connector changes state on its own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Dashboard;
using Dashboard.Recording;
using Xunit;

namespace Tests
{
    public class RulesTests
    {
        [Fact]
        public void LrcAndCommandsCarryTheChecksumOfTheirBody()
        {
            // The checksum comes back as two hex characters.
            Assert.Equal("61", Pelviria.getLRC("01"));
            // GetIpxCommand keeps its input and appends the checksum of everything after the
            // two-character prefix ab.
            Assert.Equal("ab00010a05" + Pelviria.getLRC("00010a05"), Pelviria.GetIpxCommand("ab00010a05"));
            // Input this short yields an empty string, not a checksummed command.
            Assert.Equal(string.Empty, Pelviria.GetIpxCommand("ab00"));
            // 2026-12-13 is a Sunday, coded 00.
            string body = "000701" + "261213" + "00" + "081502";
            // The body is the fixed 000701, then the date as yymmdd, the weekday code, and the
            // time as hhmmss; the command is ab, that body and getLRC of the body.
            Assert.Equal("ab" + body + Pelviria.getLRC(body), Pelviria.GetSetDateCmnd(new DateTime(2026, 12, 13, 8, 15, 2)));
        }

        [Fact]
        public void TagLineIsParsedAtItsFixedOffsets()
        {
            // The asserts below trace this layout: aa, reader 05, a twelve-digit uid, icount 1f
            // and qcount 02 in hex, six date digits, six time digits, hundredths 32 in hex and
            // checksum 7c, 36 characters in all.
            string line = "aa0504a1b2c3d4e51f02261213101520" + "32" + "7c";
            Assert.True(Pelviria.isIPXTag(line));
            // Only the aa prefix marks a tag line, so the same line starting with ab is rejected.
            Assert.False(Pelviria.isIPXTag("ab" + line.Substring(2)));
            tag_t tag = Pelviria.GetTag(line);
            Assert.Equal(5, tag.reader);
            Assert.Equal("04a1b2c3d4e5", tag.uid);
            Assert.Equal(0x1f, tag.icount);
            Assert.Equal(2, tag.qcount);
            Assert.Equal("261213", tag.date);
            Assert.Equal("101520", tag.time);
            // The hundredths field is hex, so 32 reads as 50.
            Assert.Equal(0x32, tag.ms);
            Assert.Equal("7c", tag.lrc);
        }

        [Fact]
        public void GunTimeReadsDateTimeAndHexHundredths()
        {
            // The hundredths field 32 is hex for 50, giving 500 ms; the date, weekday code and
            // time sit where GetSetDateCmnd writes them.
            Assert.Equal(new DateTime(2026, 12, 13, 10, 15, 20, 500), Pelviria.GetGunTime("ab000a2c26121300101520320000"));
            // A two-digit year of 99 lands in the previous century, so the year is not simply 2000
            // plus the digits.
            Assert.Equal(1999, Pelviria.GetGunTime("ab000a2c99121300101520320000").Year);
        }

        [Fact]
        public void RecordStatusReadsFlagsAndFourCounts()
        {
            // After the ab000d4b prefix come a flag byte 03, four six-digit hex counts and a
            // checksum; for example, 0186a0 is 100000 and 0003e8 is 1000.
            RecordStatus status = new RecordStatus("ab000d4b03" + "0186a0" + "0003e8" + "000002" + "00000a" + "5f");
            Assert.True(status.Recording);
            Assert.True(status.PlayingBack);
            Assert.Equal(100000, status.TotalNumRecords);
            Assert.Equal(1000, status.RecordsRecorded);
            Assert.Equal(2, status.ErasedRecords);
            Assert.Equal(10, status.PlayedRecords);
            // Flag byte 00 leaves Recording false.
            Assert.False(new RecordStatus("ab000d4b00" + new string('0', 24) + "00").Recording);
        }

        [Fact]
        public void MessageModeIsTheDigitAtIndexNine()
        {
            // Index 9 is the last digit of ab00020905: 5 maps to fsls, and 3 on the next line maps
            // to event1.
            Assert.Equal(MesgModes.fsls, new MessageMode("ab00020905" + "0099").mode);
            Assert.Equal(MesgModes.event1, new MessageMode("ab00020903" + "0099").mode);
        }

        /// <summary>
        /// All reads share one date, so only the time and the hundredths separate them.
        /// </summary>
        static tag_t Read(string uid, string time, int hundredths = 0)
        {
            return new tag_t { uid = uid, date = "261213", time = time, ms = hundredths };
        }

        [Fact]
        public void FslsSplitsPassagesOnGapsOverFiveSeconds()
        {
            List<tag_t> reads = new List<tag_t>
            {
                Read("A", "100000"), Read("B", "100001"), Read("A", "100004"), Read("A", "100009"),
                Read("A", "100015", 1), Read("A", "100017"),
            };
            // The result keeps only reads marked FS or LS. A at 10:00:04 lies inside a passage and
            // drops out, and the gap of exactly 5 s from 10:00:04 to 10:00:09 does not split the
            // passage.
            List<tag_t> marked = new PelviriaFSLS().GetFSLS_FromList(reads);
            string Describe(tag_t t) => t.uid + t.time + t.fsls;
            // A: 10:00:00-10:00:09 (gaps of 4 and 5 s), then 10:00:15.01-10:00:17 after a gap of 6.01 s.
            // B: one read, marked both FS and LS.
            Assert.Equal(new[] { "A100000FS", "B100001FS", "B100001LS", "A100009LS", "A100015FS", "A100017LS" }, marked.Select(Describe));
        }

        [Fact]
        public void ConnectorSendsEveryMessageAndSeesTheUnitCloseOrReset()
        {
            // ExceptionLogger gets a log file of its own before the connector can report errors.
            ExceptionLogger.logger = new Logger(System.IO.Path.GetTempFileName());
            // Port 0 lets the system pick a free port, which is then read back from LocalEndpoint.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            TCP_Connector connector = new TCP_Connector("Data");
            List<string> errors = new List<string>();
            connector.ErrorMessage += (c, message) => errors.Add(message);
            connector.Connect("127.0.0.1", port);
            // AcceptSocket blocks until this connection arrives; Connected is polled afterwards
            // because the connector may set it later.
            Socket unit = listener.AcceptSocket();
            Assert.True(Ui.WaitFor(() => connector.Connected));
            // Two sends in a row, the second while the first may still be running.
            connector.Send("one\r\n");
            connector.Send("two\r\n");
            string received = string.Empty;
            byte[] buffer = new byte[100];
            unit.ReceiveTimeout = 3000;
            // TCP may split or join the writes, so bytes are gathered until two appears; a receive
            // of 0 bytes means the connector closed, and it ends the loop.
            while (!received.Contains("two"))
            {
                int n = unit.Receive(buffer);
                if (n == 0) break;
                received += Encoding.ASCII.GetString(buffer, 0, n);
            }
            // Hello World arrives unprompted, ahead of both messages, and the two sends keep their
            // order.
            Assert.Equal("Hello Worldone\r\ntwo\r\n", received);

            // An orderly close from the unit side must turn Connected false within 3 s.
            unit.Close();
            Assert.True(Ui.WaitFor(() => !connector.Connected, 3000), "closed by the unit");

            // The same connector object connects again after the close.
            connector.Connect("127.0.0.1", port);
            unit = listener.AcceptSocket();
            Assert.True(Ui.WaitFor(() => connector.Connected));
            // A zero linger timeout makes Close send a reset instead of a normal shutdown.
            unit.LingerState = new LingerOption(true, 0);
            unit.Close();
            Assert.True(Ui.WaitFor(() => !connector.Connected, 3000), "reset by the unit");
            // The reset reaches ErrorMessage as the SocketError name ConnectionReset.
            Assert.Contains("ConnectionReset", errors);
            connector.Disconnect();
            listener.Stop();
        }
    }
}
