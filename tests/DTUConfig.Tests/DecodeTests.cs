using System;
using System.Collections.Generic;
using System.Text;
using DTUConfig;
using Xunit;

public class DecodeTests
{
    //AA 55 AA 55 82, 长度, 记录, 2 个尾字节
    private static byte[] ConfigReply(params byte[][] Records)
    {
        List<byte> Body = new List<byte>();
        foreach (byte[] Record in Records)
        {
            Body.AddRange(Record);
        }
        List<byte> Reply = new List<byte> { 0xAA, 0x55, 0xAA, 0x55, 0x82, (byte)(Body.Count >> 8), (byte)Body.Count };
        Reply.AddRange(Body);
        Reply.AddRange(new byte[] { 0x00, 0x00 });
        return Reply.ToArray();
    }

    private static byte[] Record(byte High, byte Low, params byte[] Data)
    {
        // The address is two bytes, high then low, followed by a 16-bit big-endian data length and
        // the data.
        List<byte> Record = new List<byte> { High, Low, (byte)(Data.Length >> 8), (byte)Data.Length };
        Record.AddRange(Data);
        return Record.ToArray();
    }

    [Fact]
    public void ConfigReplyAppliesEveryKindOfRecord()
    {
        DeviceConfigItem Config = new DeviceConfigItem();
        String MsgStr = "";
        // Worked values: 0x0011 with 00 03 selects baud index 3, "1200". 0x8187 with 00 gives "TCP
        // Server". 0x0019 carries the IP bytes 10 1 2 3 and the port 0x1399, which is 5017. 0x8015
        // carries the ASCII digits "45".
        byte[] Reply = ConfigReply(
            Record(0x00, 0x11, 0x00, 0x03),
            Record(0x81, 0x87, 0x00),
            Record(0x00, 0x02, Encoding.ASCII.GetBytes("CMNET")),
            Record(0x00, 0x19, 10, 1, 2, 3, 0x13, 0x99),
            Record(0x80, 0x19, 192, 0, 2, 53),
            Record(0x80, 0x15, 0x34, 0x35));

        Assert.True(Config.LoadDataFromArrayData(Reply, ref MsgStr), MsgStr);
        Assert.Equal(3, Config.m_BaudRate_Index_SerialPort1);
        Assert.Equal("1200", Config.m_BaudRate_Value_SerialPort1);
        Assert.Equal("TCP Server", Config.m_StationMode_Value_DTU);
        Assert.Equal("CMNET", Config.m_APN_GPRS1);
        Assert.Equal("10.1.2.3", Config.m_GateWayIP_GateWay);
        Assert.Equal(5017, Config.m_GateWayPort_GateWay);
        Assert.Equal("192.0.2.53", Config.m_DNS_IP1_GateWay);
        Assert.Equal(45, Config.m_ReConnectInterval_Min_MultiConnection);
    }

    [Fact]
    public void ConfigReplyRejectsShortHeadAndLength()
    {
        DeviceConfigItem Config = new DeviceConfigItem();
        String MsgStr = "";
        // Six bytes are shorter than the seven-byte header, so the array is rejected before
        // anything else is read.
        Assert.False(Config.LoadDataFromArrayData(new byte[] { 0xAA, 0x55, 0xAA, 0x55, 0x82, 0x00 }, ref MsgStr));
        Assert.StartsWith("Data Length <7!", MsgStr);

        byte[] Reply = ConfigReply(Record(0x00, 0x02, 0x41));
        // The command byte is changed to 0x83; the message lists the header bytes in decimal, 170
        // 85 170 85 131.
        Reply[4] = 0x83;
        Assert.False(Config.LoadDataFromArrayData(Reply, ref MsgStr));
        Assert.StartsWith("Error Data Head :170 85 170 85 131", MsgStr);

        // The record is five bytes, so the reply is 7 + 5 + 2 = 14 bytes. Raising the length byte
        // to 6 makes the decoder need 6 + 9 = 15.
        Reply = ConfigReply(Record(0x00, 0x02, 0x41));
        Reply[6]++;
        Assert.False(Config.LoadDataFromArrayData(Reply, ref MsgStr));
        Assert.StartsWith("Error Data Length :ArrayLength:14_Need Length15", MsgStr);
        // None of the rejected replies touched the APN, so it keeps its empty default.
        Assert.Equal("", Config.m_APN_GPRS1);
    }

    [Fact]
    public void RecordThatFailsToDecodeIsReportedAndLaterRecordsStillApply()
    {
        DeviceConfigItem Config = new DeviceConfigItem();
        String MsgStr = "";
        byte[] Reply = ConfigReply(
            Record(0x80, 0x19, 192, 0),
            Record(0x80, 0x15, Encoding.ASCII.GetBytes("x")),
            Record(0x00, 0x02, Encoding.ASCII.GetBytes("APN2")));

        Assert.False(Config.LoadDataFromArrayData(Reply, ref MsgStr));
        // Splitting on the marker yields one more piece than the number of times it occurs, hence
        // the minus one.
        Assert.Equal(2, MsgStr.Split(new[] { "Convert Error!" }, StringSplitOptions.None).Length - 1);
        Assert.Equal("8.8.8.8", Config.m_DNS_IP1_GateWay);
        Assert.Equal(60, Config.m_ReConnectInterval_Min_MultiConnection);
        Assert.Equal("APN2", Config.m_APN_GPRS1);
    }

    [Fact]
    public void CommandFramesCarryTheirCrc()
    {
        foreach (byte[] Frame in new[] { ReadDataItem.GetCMD_HardwareTest(), ReadDataItem.GetCMD_HeartBeat(), ReadDataItem.GetCMD_ReadConfig(),
            ReadDataItem.GetCMD_ReadStatus(), ReadDataItem.GetCMD_ReadVersion(), ReadDataItem.GetCMD_ConfigMode(), ReadDataItem.GetCMD_LogOff(),
            ReadDataItem.GetCMD_RebootDevice(), ReadDataItem.GetCMD_RecoveryFactory(), ReadDataItem.GetCMD_SetStationMode(1) })
        {
            Assert.True(ReadDataItem.CheckCRCData(Frame), BitConverter.ToString(Frame));
        }

        byte[] Changed = ReadDataItem.GetCMD_SetLogonFrame(1, Encoding.ASCII.GetBytes("ABC"));
        Assert.True(ReadDataItem.CheckCRCData(Changed));
        // Flipping a single bit must make the check fail. The one-byte array at the end must be
        // rejected, not cause a throw.
        Changed[17] ^= 0x01;
        Assert.False(ReadDataItem.CheckCRCData(Changed));
        Assert.False(ReadDataItem.CheckCRCData(new byte[] { 0x00 }));
    }

    [Fact]
    public void DataRecordIsDecodedOnlyWithAGoodCrc()
    {
        // The record is 7 header bytes plus 0x2A = 42 body bytes. Byte 7 holds the type, bytes 21
        // and 22 (0x012C = 300) the CSQ, and bytes 39 and 40 the heartbeat send count.
        byte[] Record = new byte[49];
        new byte[] { 0x55, 0xAA, 0x55, 0xAA, 0x03, 0x00, 0x2A, 0x07 }.CopyTo(Record, 0);
        Record[21] = 0x01;
        Record[22] = 0x2C;
        Record[39] = 0x12;
        Record[40] = 0x34;
        byte[] Frame = ReadDataItem.AddCRC_16_X25(Record, (ushort)Record.Length);

        ReadDataItem Item = ReadDataItem.UpdateData(Frame);
        Assert.Equal(7, Item.m_TypeID);
        Assert.Equal(300, Item.m_CSQ);
        Assert.Equal(0x1234, Item.m_HeartBeat_Send);

        // Index 49 is the first byte after the 49 record bytes, which is part of the added CRC.
        // Flipping it must yield null, and flipping it back restores a valid frame for the next
        // check.
        Frame[49] ^= 0xFF;
        Assert.Null(ReadDataItem.UpdateData(Frame));
        Frame[49] ^= 0xFF;
        Frame[0] = 0xAA;
        Assert.Null(ReadDataItem.UpdateData(Frame));
        Assert.Null(ReadDataItem.UpdateData(new byte[50]));
    }

    //AA 55 AA 55 B1 状态包，长度 13，无 CRC
    public static readonly byte[] StatusPacket = { 0xAA, 0x55, 0xAA, 0x55, 0xB1, 0x00, 0x0D, 0x01, 0x00, 0x01, 0x05, 0x17, 0x03, 10, 64, 12, 7, 0x00, 0x01, 0x02, 0x00, 0x00 };

    [Fact]
    public void StatusPacketIsDecodedAndOthersRejected()
    {
        DeviceStatusItem Status = new DeviceStatusItem();
        byte[] Packet = (byte[])StatusPacket.Clone();

        Assert.True(Status.LoadDataFromArrayData(Packet));
        Assert.Equal("sim2", Status.m_CurrentSIM_String);
        Assert.Equal("Failure", Status.m_ModuleStatus_String);
        Assert.Equal("5", Status.m_ModuleTypeContent_String);
        Assert.Equal("23", Status.m_SignalValue_String);
        Assert.Equal("Unknow", Status.m_NetFormat_String);
        Assert.Equal("10.64.12.7", Status.m_SIMIP_String);
        Assert.Equal("OK", Status.m_GateWayStatus_String);
        Assert.Equal("Unconnected", Status.m_CenterStatus1_String);
        Assert.Equal("Disabled", Status.m_CenterStatus2_String);

        // A rejected packet clears m_IsNewData but leaves the previously decoded strings in place.
        Packet[0] = 0x55;
        Assert.False(Status.LoadDataFromArrayData(Packet));
        Assert.False(Status.m_IsNewData);
        Assert.Equal("10.64.12.7", Status.m_SIMIP_String);
    }
}
