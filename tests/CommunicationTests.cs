using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Reflection;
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

    // A Bluetooth serial link whose writes complete before BeginWrite returns; the end of a write
    // fails when told to.
    class Link : Franson.BlueTools.ServiceStream
    {
        public int Writes;
        public bool FailEnd;

        public class Done : Franson.BlueTools.BlueToolsAsyncResult
        {
            private readonly byte[] m_buffer;
            private readonly object m_state;
            public Done(byte[] buffer, object state) { m_buffer = buffer; m_state = state; }
            public override byte[] Buffer { get { return m_buffer; } }
            public override object AsyncState { get { return m_state; } }
            public override System.Threading.WaitHandle AsyncWaitHandle { get { return null; } }
            public override bool CompletedSynchronously { get { return true; } }
            public override bool IsCompleted { get { return true; } }
        }

        public override IAsyncResult BeginWrite(byte[] buffer, int offset, int count, AsyncCallback callback, object state)
        {
            Writes++;
            Done done = new Done(buffer, state);
            callback(done);
            return done;
        }

        public override void EndWrite(IAsyncResult result)
        {
            if (FailEnd) { FailEnd = false; throw new IOException("link lost"); }
        }

        public override bool CanRead { get { return true; } }
        public override bool CanWrite { get { return true; } }
        public override bool CanSeek { get { return false; } }
        public override long Length { get { return 0; } }
        public override long Position { get; set; }
        public override void Flush() { }
        public override int Read(byte[] buffer, int offset, int count) { return 0; }
        public override void Write(byte[] buffer, int offset, int count) { }
        public override long Seek(long offset, SeekOrigin origin) { return 0; }
        public override void SetLength(long value) { }
    }

    // Three writes on a link where the first completes at once and the second fails: each goes
    // out.
    [Fact]
    public void Bluetooth_WritesAfterQuickAndFailedOnes_GoOut()
    {
        Type type = typeof(Communication).Assembly.GetType("MIRITIA.Communication.Bluetooth");
        object bt = Activator.CreateInstance(type);
        Link link = new Link();
        type.GetField("m_stream", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(bt, link);
        MethodInfo write = type.GetMethod("WriteData");

        write.Invoke(bt, new object[] { new byte[] { 1 }, 1 });
        link.FailEnd = true;
        write.Invoke(bt, new object[] { new byte[] { 2 }, 1 });
        write.Invoke(bt, new object[] { new byte[] { 3 }, 1 });

        Assert.Equal(3, link.Writes);
    }
}
