using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DTUConfig;
using Xunit;

//每个测试：一个 DTU 替身（socat 的 pty 上），一个如 Program 所建的主视窗
public sealed class StandInRig : IDisposable
{
    /// <summary>
    /// Guid "N" gives 32 hex digits; taking 8 keeps the path short while letting concurrent rigs
    /// use different links.
    /// </summary>
    public readonly String m_PortName = "/tmp/ttyDTU-test-" + Guid.NewGuid().ToString("N").Substring(0, 8);
    private Process m_Socat;
    private MainForm m_Form;
    private Thread m_UIThread;

    public StandInRig() : this("\"EXEC:mono {1}\"")
    {
    }

    //Device: socat 的另一端，{0} 为端口名，{1} 为替身
    public StandInRig(String Device)
    {
        String StandIn = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StandInRig).Assembly.CodeBase).LocalPath), "DtuStandIn.exe");
        // raw and echo=0 make the pty pass bytes unchanged, without sending written bytes back.
        // The link path is the name the form opens as its serial port.
        m_Socat = Process.Start(new ProcessStartInfo("socat", String.Format("PTY,link={0},raw,echo=0 " + Device, m_PortName, StandIn))
        {
            UseShellExecute = false
        });
        ManualResetEvent Shown = new ManualResetEvent(false);
        // The form runs its own message loop on a separate STA thread, so the test thread can
        // block in its waits while the window keeps working. Shown fires once the window is up,
        // after which Invoke can be used.
        m_UIThread = new Thread(delegate ()
        {
            m_Form = new MainForm();
            m_Form.Shown += delegate { Shown.Set(); };
            Application.Run(m_Form);
        });
        m_UIThread.SetApartmentState(ApartmentState.STA);
        m_UIThread.Start();
        Assert.True(Shown.WaitOne(20000), "window shown");
        // socat creates the link on its own schedule, so opening the port must wait until the file
        // exists.
        WaitUntil(() => File.Exists(m_PortName), "pty link");
    }

    public String Text(String Name)
    {
        // Invoke runs the lambda on the window's thread and returns its result, so controls are
        // never touched from the test thread.
        return (String)m_Form.Invoke(new Func<String>(() => Find(Name).Text));
    }

    public void SetText(String Name, String Value)
    {
        m_Form.Invoke(new Action(() => Find(Name).Text = Value));
    }

    public void Select(String Name, int Index)
    {
        m_Form.Invoke(new Action(() => ((ComboBox)Find(Name)).SelectedIndex = Index));
    }

    public void Click(String Name)
    {
        m_Form.Invoke(new Action(() => ((Button)Find(Name)).PerformClick()));
    }

    //写入（或其他改变参数的指令）后读回参数
    public void ClickAndReadBack(String Name, String Expected)
    {
        // The read is sent right after the write, so the expected value appears only if the write
        // was applied before the read was answered.
        Click(Name);
        Click("m_ButtonReadConfig");
        WaitFor("m_TextConfig", Expected);
    }

    public void Open()
    {
        SetText("m_ComboPort", m_PortName);
        Click("m_ButtonOpen");
        // Waiting for a logged data record shows that bytes have gone both ways through the pty,
        // not merely that the port opened.
        WaitUntil(() => Text("m_TextLog").Contains("Receive: 55 AA 55 AA 03"), "first data record");
    }

    public void WaitFor(String Name, String Expected)
    {
        WaitUntil(() => Text(Name).Contains(Expected), Name + " showing " + Expected);
    }

    /// <summary>
    /// Polls every 100 ms and fails the test after 15 seconds, naming what it waited for.
    /// </summary>
    public static void WaitUntil(Func<bool> Condition, String What)
    {
        Stopwatch Watch = Stopwatch.StartNew();
        while (!Condition())
        {
            Assert.True(Watch.ElapsedMilliseconds < 15000, "timed out waiting for " + What);
            Thread.Sleep(100);
        }
    }

    private Control Find(String Name)
    {
        // Searches nested controls too and takes the first match; a name that matches nothing
        // throws IndexOutOfRangeException.
        return m_Form.Controls.Find(Name, true)[0];
    }

    public void Dispose()
    {
        // Closing the form ends Application.Run, so the thread can be joined. Deleting a "-device"
        // link that was never made is harmless, because File.Delete does not throw for a missing
        // file.
        m_Form.Invoke(new Action(m_Form.Close));
        m_UIThread.Join(10000);
        m_Socat.Kill();
        m_Socat.WaitForExit();
        File.Delete(m_PortName);
        File.Delete(m_PortName + "-device");
    }
}

public class StandInTests
{
    [Fact]
    public void OpenShowsLiveDataAndReopens()
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            Rig.WaitFor("m_TextData", "m_TypeID = 1");
            Rig.WaitFor("m_TextData", "m_CSQ = 23");
            Rig.Click("m_ButtonClose");
            String Data = Rig.Text("m_TextData");

            Rig.Open();
            StandInRig.WaitUntil(() => Rig.Text("m_TextData") != Data, "a newer data record after reopening");
        }
    }

    //设备一端由测试自己写入：先是帧尾（端口打开于一帧的中间），再是一次写入的两帧
    [Fact]
    public void FramesReadMidStreamOrTogetherAreAllShown()
    {
        // Here the other end is a second pty, and the test writes the device's bytes itself.
        using (StandInRig Rig = new StandInRig("PTY,link={0}-device,raw,echo=0"))
        using (FileStream Device = new FileStream(Rig.m_PortName + "-device", FileMode.Open, FileAccess.Write))
        {
            Rig.SetText("m_ComboPort", Rig.m_PortName);
            Rig.Click("m_ButtonOpen");
            // The form has sent its first data request, so the port is open and being read.
            Rig.WaitFor("m_TextLog", "Send: 55 AA 55 AA 03");
            byte[] Record = new byte[49];
            new byte[] { 0x55, 0xAA, 0x55, 0xAA, 0x03, 0x00, 0x2A, 0x05 }.CopyTo(Record, 0);
            Record = ReadDataItem.AddCRC_16_X25(Record, (ushort)Record.Length);
            // The frame is 49 + 2 = 51 bytes, so bytes 31 to 50 are its last 20: a tail with no
            // header, which the reader must skip.
            Device.Write(Record, 31, 20);
            Device.Flush();
            // The pause lets the tail arrive on its own before the full frames follow.
            Thread.Sleep(500);

            // A whole record, with type 5 at byte 7, and the status packet are flushed together,
            // so both may come in one read, and both must be shown.
            Device.Write(Record, 0, Record.Length);
            Device.Write(DecodeTests.StatusPacket, 0, DecodeTests.StatusPacket.Length);
            Device.Flush();
            Rig.WaitFor("m_TextData", "m_TypeID = 5");
            Rig.WaitFor("m_TextStatus", "m_SIMIP_String = 10.64.12.7");
        }
    }

    [Fact]
    public void WrongPortNamesShowAnErrorAndLeaveTheWindowUsable()
    {
        using (StandInRig Rig = new StandInRig())
        {
            // An empty name fails inside the click handler, and Invoke returns only after the
            // handler has finished, so the label can be checked at once.
            Rig.SetText("m_ComboPort", "");
            Rig.Click("m_ButtonOpen");
            Assert.StartsWith("Error: ", Rig.Text("m_LabelStatus"));

            // A path that does not exist is reported later, hence the wait. The real Open after it
            // shows the window still works.
            Rig.SetText("m_ComboPort", Rig.m_PortName + "-missing");
            Rig.Click("m_ButtonOpen");
            Rig.WaitFor("m_LabelStatus", "Error: ");

            Rig.Open();
        }
    }

    [Fact]
    public void ReadConfigShowsTheFactoryRecords()
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            Rig.Click("m_ButtonReadConfig");
            Rig.WaitFor("m_TextConfig", "m_APN_GPRS1 = CMNET");
            String Config = Rig.Text("m_TextConfig");
            Assert.Contains("m_BaudRate_Value_SerialPort1 = 9600", Config);
            Assert.Contains("m_StationMode_Value_DTU = TCP Server", Config);
            Assert.Contains("m_LogonFrame_CustomFrame = STANDIN-01", Config);
            Assert.Contains("m_GateWayIP_GateWay = 192.0.2.10", Config);
            Assert.Contains("m_GateWayPort_GateWay = 6001", Config);
            Assert.Contains("m_DNS_IP1_GateWay = 192.0.2.53", Config);
            Assert.Contains("m_ReConnectInterval_Min_MultiConnection = 30", Config);
        }
    }

    [Fact]
    public void SerialPortWriteIsReadBack()
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            // Baud index 3 is expected to read back as 1200. Data bits index 2 is "7", parity
            // index 2 is Even, and stop bits index 2 is "2".
            Rig.Select("m_ComboSerialBaudRate", 3);
            Rig.Select("m_ComboSerialDataBits", 2);
            Rig.Select("m_ComboSerialParity", 2);
            Rig.Select("m_ComboSerialStopBits", 2);
            Rig.ClickAndReadBack("m_ButtonWriteSerialPort", "m_BaudRate_Value_SerialPort1 = 1200");
            String Config = Rig.Text("m_TextConfig");
            Assert.Contains("m_DataBit_SerialPort1 = 7", Config);
            Assert.Contains("m_ParityBit_Value_SerialPort1 = Even", Config);
            Assert.Contains("m_StopBit_Value_SerialPort1 = 2", Config);
        }
    }

    [Fact]
    public void GPRSWriteIsReadBack()
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            // The GPRS combo stays at index 0, so the values land in the GPRS1 fields.
            Rig.SetText("m_TextDialingNumber", "*99#");
            Rig.SetText("m_TextAPN", "internet.test");
            Rig.SetText("m_TextUserName", "user1");
            Rig.SetText("m_TextPassword", "pass1");
            Rig.ClickAndReadBack("m_ButtonWriteGPRS", "m_APN_GPRS1 = internet.test");
            String Config = Rig.Text("m_TextConfig");
            Assert.Contains("m_DialingNumber_GPRS1 = *99#", Config);
            Assert.Contains("m_UserName_GPRS1 = user1", Config);
            Assert.Contains("m_Password_GPRS1 = pass1", Config);
        }
    }

    [Fact]
    public void StationModeWriteIsReadBack()
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            // Reading first confirms the starting value, so the change to Client is known to come
            // from the write.
            Rig.Click("m_ButtonReadConfig");
            Rig.WaitFor("m_TextConfig", "m_StationMode_Value_DTU = TCP Server");
            Rig.Select("m_ComboStationMode", 1);
            Rig.ClickAndReadBack("m_ButtonWriteStationMode", "m_StationMode_Value_DTU = Client");
        }
    }

    [Fact]
    public void LogonFrameWriteIsReadBack()
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            // Index 1 is HEX; the text still travels as its ASCII bytes.
            Rig.Select("m_ComboLogonFrameType", 1);
            Rig.SetText("m_TextLogonFrame", "ABCD1234");
            Rig.ClickAndReadBack("m_ButtonWriteLogonFrame", "m_LogonFrame_CustomFrame = ABCD1234");
            Assert.Contains("m_LogonFrameType_Value_CustomFrame = HEX", Rig.Text("m_TextConfig"));
        }
    }

    [Fact]
    public void FactoryResetBringsAWrittenValueBack()
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            Rig.SetText("m_TextLogonFrame", "CHANGED");
            Rig.ClickAndReadBack("m_ButtonWriteLogonFrame", "m_LogonFrame_CustomFrame = CHANGED");
            Rig.ClickAndReadBack("m_ButtonFactoryReset", "m_LogonFrame_CustomFrame = STANDIN-01");
        }
    }

    [Fact]
    public void ReadStatusShowsTheStatus()
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            Rig.Click("m_ButtonReadStatus");
            Rig.WaitFor("m_TextStatus", "m_SIMIP_String = 10.64.12.7");
            Assert.Contains("m_SignalValue_String = 23", Rig.Text("m_TextStatus"));
        }
    }

    [Theory]
    [InlineData("m_ButtonConfigMode", "Receive: AA 55 AA 55 85 00 01 00")]
    [InlineData("m_ButtonLogOff", "Receive: AA 55 AA 55 86 00 01 00")]
    [InlineData("m_ButtonReboot", "Receive: AA 55 AA 55 92 00 01 00")]
    [InlineData("m_ButtonReadVersion", "Receive: AA 55 AA 55 B0 00 10 44 54 55")]
    public void CommandIsAnsweredInTheLog(String Button, String Answer)
    {
        using (StandInRig Rig = new StandInRig())
        {
            Rig.Open();
            Rig.Click(Button);
            Rig.WaitFor("m_TextLog", Answer);
        }
    }
}
