// Stand-in for the DTU (cellular data terminal unit): not the device, a plain program that lets
// DTUConfig run without one. It reads command frames from standard input and writes its answers
// to standard output; socat joins both to a pty that DTUConfig opens as its serial port (see
// start.sh). Its answers come from its own state: a table of config records, a few status values
// and counters that rise with each data request.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

class DtuStandIn
{
    private Stream m_Output = Console.OpenStandardOutput();
    private SortedDictionary<int, byte[]> m_Records = new SortedDictionary<int, byte[]>();
    private ushort m_SendCount;
    private ushort m_HeartBeatCount;
    private byte m_Signal = 23;
    private byte[] m_SIMIP = { 10, 64, 12, 7 };

    static void Main()
    {
        new DtuStandIn().Run(Console.OpenStandardInput());
    }

    private DtuStandIn()
    {
        LoadFactory();
    }

    //出厂记录：每种 LoadParamData 解码方式各一条
    private void LoadFactory()
    {
        m_Records.Clear();
        m_Records[0x0011] = new byte[] { 0x00, 0x06 };
        m_Records[0x8187] = new byte[] { 0x00 };
        m_Records[0x0002] = Encoding.ASCII.GetBytes("CMNET");
        m_Records[0x811D] = Encoding.ASCII.GetBytes("STANDIN-01");
        m_Records[0x0019] = new byte[] { 192, 0, 2, 10, 0x17, 0x71 };
        m_Records[0x8019] = new byte[] { 192, 0, 2, 53 };
        m_Records[0x8015] = Encoding.ASCII.GetBytes("30");
        m_Records[0x8110] = Encoding.ASCII.GetBytes("adm");
        m_Records[0x8111] = Encoding.ASCII.GetBytes("123456");
    }

    //收集字节，每收到一个完整的帧就处理
    private void Run(Stream Input)
    {
        List<byte> Buffer = new List<byte>();
        byte[] Chunk = new byte[4096];
        int Count;
        while ((Count = Input.Read(Chunk, 0, Chunk.Length)) > 0)
        {
            for (int i = 0; i < Count; i++)
            {
                Buffer.Add(Chunk[i]);
            }
            while (Buffer.Count >= 4 && !(Buffer[0] == 0x55 && Buffer[1] == 0xAA && Buffer[2] == 0x55 && Buffer[3] == 0xAA))
            {
                Buffer.RemoveAt(0);
            }
            while (Buffer.Count >= 9)
            {
                int FrameLength = ((Buffer[5] << 8) | Buffer[6]) + 9;
                if (Buffer.Count < FrameLength)
                {
                    break;
                }
                byte[] Frame = Buffer.GetRange(0, FrameLength).ToArray();
                Buffer.RemoveRange(0, FrameLength);
                if (Crc(Frame, FrameLength - 2) == ((Frame[FrameLength - 1] << 8) | Frame[FrameLength - 2]))
                {
                    Answer(Frame);
                }
            }
        }
    }

    private void Answer(byte[] Frame)
    {
        byte Command = Frame[4];
        List<byte> Payload = new List<byte>();
        Dictionary<int, byte[]> Records = ReadRecords(Frame);
        switch (Command)
        {
            case 0x01:
                foreach (KeyValuePair<int, byte[]> Record in Records)
                {
                    m_Records[Record.Key] = Record.Value;
                }
                Payload.Add(0x00);
                break;
            case 0x02:
                foreach (KeyValuePair<int, byte[]> Record in m_Records)
                {
                    Payload.Add((byte)(Record.Key >> 8));
                    Payload.Add((byte)Record.Key);
                    Payload.Add((byte)(Record.Value.Length >> 8));
                    Payload.Add((byte)Record.Value.Length);
                    Payload.AddRange(Record.Value);
                }
                break;
            case 0x03:
            case 0x07:
                SendDataRecord(Command);
                return;
            case 0x31:
                SendStatus();
                return;
            case 0x05:
                bool IsAdmin = Records.ContainsKey(0x8110) && Records.ContainsKey(0x8111)
                    && Records[0x8110].SequenceEqual(m_Records[0x8110]) && Records[0x8111].SequenceEqual(m_Records[0x8111]);
                Payload.Add((byte)(IsAdmin ? 0x00 : 0x01));
                break;
            case 0x11:
                LoadFactory();
                Payload.Add(0x00);
                break;
            case 0x06:
            case 0x12:
                Payload.Add(0x00);
                break;
            case 0x30:
                Payload.AddRange(Encoding.ASCII.GetBytes("DTU stand-in 1.0"));
                break;
            default:
                return;
        }
        List<byte> Reply = new List<byte> { 0xAA, 0x55, 0xAA, 0x55, (byte)(Command | 0x80), (byte)(Payload.Count >> 8), (byte)Payload.Count };
        Reply.AddRange(Payload);
        Send(Reply, true);
    }

    //数据记录：55 AA 55 AA, 指令, 00 2A, 42 字节, CRC
    private void SendDataRecord(byte Command)
    {
        m_SendCount++;
        if (Command == 0x07)
        {
            m_HeartBeatCount++;
        }
        List<byte> Record = new List<byte> { 0x55, 0xAA, 0x55, 0xAA, Command, 0x00, 0x2A };
        // Type, reboot, self check, SIM, dial, redial, three channel addresses, band, protocol,
        // three reserved bytes.
        Record.AddRange(new byte[] { 0x01, 0x00, 0x01, 0x01, 0x01, 0x00, 0x01, 0x02, 0x03, 0x05, 0x01, 0x00, 0x00, 0x00 });
        ushort[] Values = { m_Signal, 0x2F1A, 0x1C3B, 0x0000, 45, 0, m_SendCount, 60, 0, m_HeartBeatCount, (ushort)(m_SendCount * 51), 0x0003, 0, 0 };
        foreach (ushort Value in Values)
        {
            Record.Add((byte)(Value >> 8));
            Record.Add((byte)Value);
        }
        Send(Record, true);
    }

    //状态包：AA 55 AA 55, 指令, 00 0D, 15 个状态字节（无CRC）
    private void SendStatus()
    {
        List<byte> Status = new List<byte> { 0xAA, 0x55, 0xAA, 0x55, 0xB1, 0x00, 0x0D, 0x00, 0x00, 0x00, 0x01, m_Signal, 0x03 };
        Status.AddRange(m_SIMIP);
        Status.AddRange(new byte[] { 0x00, 0x00, 0x01, 0x02, 0x02 });
        Send(Status, false);
    }

    private void Send(List<byte> Frame, bool IsAddCRC)
    {
        if (IsAddCRC)
        {
            ushort Fcs = Crc(Frame.ToArray(), Frame.Count);
            Frame.Add((byte)Fcs);
            Frame.Add((byte)(Fcs >> 8));
        }
        m_Output.Write(Frame.ToArray(), 0, Frame.Count);
        m_Output.Flush();
    }

    //帧中的记录：地址高、地址低、长度高、长度低、数据
    private static Dictionary<int, byte[]> ReadRecords(byte[] Frame)
    {
        Dictionary<int, byte[]> Records = new Dictionary<int, byte[]>();
        int Index = 7;
        int End = Frame.Length - 2;
        while (Index + 4 <= End)
        {
            int Length = (Frame[Index + 2] << 8) | Frame[Index + 3];
            if (Index + 4 + Length > End)
            {
                break;
            }
            byte[] Data = new byte[Length];
            Array.Copy(Frame, Index + 4, Data, 0, Length);
            Records[(Frame[Index] << 8) | Frame[Index + 1]] = Data;
            Index += 4 + Length;
        }
        return Records;
    }

    //CRC-16/X.25：多项式 0x8408（反射），初值 0xFFFF，结果取反
    private static ushort Crc(byte[] Data, int Length)
    {
        ushort Fcs = 0xFFFF;
        for (int i = 0; i < Length; i++)
        {
            Fcs ^= Data[i];
            for (int Bit = 0; Bit < 8; Bit++)
            {
                Fcs = (ushort)(((Fcs & 1) != 0) ? ((Fcs >> 1) ^ 0x8408) : (Fcs >> 1));
            }
        }
        return (ushort)~Fcs;
    }
}
