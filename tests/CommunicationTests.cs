using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Windows.Forms;
using MIRITIA.Communication;
using Xunit;

public class CommunicationTests
{
    private static string WriteLines(params string[] lines)
    {
        string path = Path.GetTempFileName();
        System.IO.File.WriteAllLines(path, lines);
        return path;
    }

    // The file port sends one line per tick, each ended by CR, and starts again from the top.
    [Fact]
    public void FilePort_ReplaysLinesAndLoops()
    {
        // Mono starts a Forms timer only on a thread that already has a message queue, as the
        // program's UI thread has; DoEvents gives the test thread one.
        Application.DoEvents();
        string path = WriteLines("$GPGGA,1", "$GPGGA,2");
        Communication com = new Communication(null, false);
        List<string> received = new List<string>();
        com.OnReceivedData += (data, iLength) => received.Add(System.Text.Encoding.ASCII.GetString(data, 0, iLength));

        Assert.True(com.Open(path, 10));
        DateTime end = DateTime.Now.AddSeconds(10);
        while (received.Count < 3 && DateTime.Now < end)
        {
            Application.DoEvents();
        }
        com.Dispose(true);

        Assert.Equal(new[] { "$GPGGA,1\r", "$GPGGA,2\r", "$GPGGA,1\r" }, received.GetRange(0, 3));
    }

    // The answer is what arrives until OnCheckEndReceive accepts the buffer (the first chunk
    // without a handler); the buffer grows past its 1024 bytes; no end gives false after the timeout.
    [Theory]
    [InlineData(null, true, "A1\r", 3)]
    [InlineData("B2", true, "A1\rB2\r", 6)]
    [InlineData("ZZ", false, "", 0)]
    [InlineData("L", true, "A1\rB2\rL", 1507)]
    public void SendCommand_WaitsForCompleteAnswer(string endMark, bool ok, string answerStart, int answerLength)
    {
        // Mono starts a Forms timer only on a thread that already has a message queue, as the
        // program's UI thread has; DoEvents gives the test thread one.
        Application.DoEvents();
        string path = WriteLines("A1", "B2", new string('L', 1500));
        Communication com = new Communication(null, false);
        com.TimeoutLength = 1;
        if (endMark != null)
        {
            com.OnCheckEndReceive += (data, iLength) => System.Text.Encoding.ASCII.GetString(data, 0, iLength).Contains(endMark);
        }
        Assert.True(com.Open(path, 10));

        string answer;
        bool res = com.SendCommand("GET", out answer);
        com.Dispose(true);

        Assert.Equal(ok, res);
        Assert.StartsWith(answerStart, answer);
        Assert.Equal(answerLength, answer.Length);
    }

    // SetTimeout takes seconds, as TimeoutLength does: an answer arriving after 100 ms is kept.
    [Fact]
    public void SendCommand_AfterSetTimeout_WaitsSeconds()
    {
        Application.DoEvents();
        string path = WriteLines("A1");
        Communication com = new Communication(null, false);
        com.SetTimeout(1);
        Assert.True(com.Open(path, 100));

        string answer;
        bool res = com.SendCommand("GET", out answer);
        com.Dispose(true);

        Assert.True(res);
        Assert.Equal("A1\r", answer);
    }

    // Profiles store parity and stop bits as integers and read them back through GetParity.
    [Fact]
    public void GetParity_RoundTripsStoredValues()
    {
        foreach (COM_Parity p in Communication.COM_Parity())
        {
            Assert.Equal(p.Text, Communication.GetParity((Parity)Convert.ToInt32(p.Value)).Text);
        }
        foreach (COM_StopBits sb in Communication.COM_StopBits())
        {
            Assert.Equal(sb.Text, Communication.GetParity((StopBits)Convert.ToInt32(sb.Value)).Text);
        }
        Assert.Equal(StopBits.One, Communication.GetParity(StopBits.None).Value);
    }
}
