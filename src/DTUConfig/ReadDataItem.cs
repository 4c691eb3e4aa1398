/*
 * Builds the byte frames sent to a device and decodes the fixed-size status report it returns.
 * Every frame has the same shape: the marker bytes 0x55 0xAA 0x55 0xAA, a command byte, a
 * big-endian two-byte payload length, the payload, and a 16-bit FCS appended low byte first. The
 * GetCMD_ builders either return fixed frames or lay out key, length and value items and pass them
 * to AddCRC_16_X25, which appends the checksum computed by CalculatePPPfcs16. UpdateData goes the
 * other way: it checks length, marker and checksum (through CheckCRCData) before copying the
 * report bytes into a new ReadDataItem, whose public fields and receive flag callers then read.
 * The instance constructor also fills the static fcsTab read by the pointer-based pppfcs16, while
 * the static checksum path builds its own table.
 */
using System;

namespace DTUConfig
{
    //产品状态信息
    public partial class ReadDataItem
    {
        public ReadDataItem()
        {
            // Rewrites the static fcsTab on every construction, so all instances share one table,
            // read by pppfcs16 and byAddCrc16. The static CalculatePPPfcs16 uses its own local
            // table and does not depend on this field.
            fcsTab = new ushort[256]
            {
                0, 
                4489, 
                8978, 
                12955, 
                17956, 
                22445, 
                25910, 
                29887, 
                35912, 
                40385, 
                44890, 
                48851, 
                51820, 
                56293, 
                59774, 
                63735, 
                4225, 
                264, 
                13203, 
                8730, 
                22181, 
                18220, 
                30135, 
                25662, 
                40137, 
                36160, 
                49115, 
                44626, 
                56045, 
                52068, 
                63999, 
                59510, 
                8450, 
                12427, 
                528, 
                5017, 
                26406, 
                30383, 
                17460, 
                21949, 
                44362, 
                48323, 
                36440, 
                40913, 
                60270, 
                64231, 
                51324, 
                55797, 
                12675, 
                8202, 
                4753, 
                792, 
                30631, 
                26158, 
                21685, 
                17724, 
                48587, 
                44098, 
                40665, 
                36688, 
                64495, 
                60006, 
                55549, 
                51572, 
                16900, 
                21389, 
                24854, 
                28831, 
                1056, 
                5545, 
                10034, 
                14011, 
                52812, 
                57285, 
                60766, 
                64727, 
                34920, 
                39393, 
                43898, 
                47859, 
                21125, 
                17164, 
                29079, 
                24606, 
                5281, 
                1320, 
                14259, 
                9786, 
                57037, 
                53060, 
                64991, 
                60502, 
                39145, 
                35168, 
                48123, 
                43634, 
                25350, 
                29327, 
                16404, 
                20893, 
                9506, 
                13483, 
                1584, 
                6073, 
                61262, 
                65223, 
                52316, 
                56789, 
                43370, 
                47331, 
                35448, 
                39921, 
                29575, 
                25102, 
                20629, 
                16668, 
                13731, 
                9258, 
                5809, 
                1848, 
                65487, 
                60998, 
                56541, 
                52564, 
                47595, 
                43106, 
                39673, 
                35696, 
                33800, 
                38273, 
                42778, 
                46739, 
                49708, 
                54181, 
                57662, 
                61623, 
                2112, 
                6601, 
                11090, 
                15067, 
                20068, 
                24557, 
                28022, 
                31999, 
                38025, 
                34048, 
                47003, 
                42514, 
                53933, 
                49956, 
                61887, 
                57398, 
                6337, 
                2376, 
                15315, 
                10842, 
                24293, 
                20332, 
                32247, 
                27774, 
                42250, 
                46211, 
                34328, 
                38801, 
                58158, 
                62119, 
                49212, 
                53685, 
                10562, 
                14539, 
                2640, 
                7129, 
                28518, 
                32495, 
                19572, 
                24061, 
                46475, 
                41986, 
                38553, 
                34576, 
                62383, 
                57894, 
                53437, 
                49460, 
                14787, 
                10314, 
                6865, 
                2904, 
                32743, 
                28270, 
                23797, 
                19836, 
                50700, 
                55173, 
                58654, 
                62615, 
                32808, 
                37281, 
                41786, 
                45747, 
                19012, 
                23501, 
                26966, 
                30943, 
                3168, 
                7657, 
                12146, 
                16123, 
                54925, 
                50948, 
                62879, 
                58390, 
                37033, 
                33056, 
                46011, 
                41522, 
                23237, 
                19276, 
                31191, 
                26718, 
                7393, 
                3432, 
                16371, 
                11898, 
                59150, 
                63111, 
                50204, 
                54677, 
                41258, 
                45219, 
                33336, 
                37809, 
                27462, 
                31439, 
                18516, 
                23005, 
                11618, 
                15595, 
                3696, 
                8185, 
                63375, 
                58886, 
                54429, 
                50452, 
                45483, 
                40994, 
                37561, 
                33584, 
                31687, 
                27214, 
                22741, 
                18780, 
                15843, 
                11370, 
                7921, 
                3960
            };
            // Defaults until a record is decoded; UpdateData returns null for a rejected frame.
            this.ReceiveNewDataFlag = false;
            // Set when the object is constructed. UpdateData never overwrites it, so a decoded
            // report carries the moment UpdateData was called, not a time taken from the frame.
            this.m_Time = DateTime.Now;
            // Defaults to 2 until byte 7 of a report replaces it.
            this.m_TypeID = 2;
            this.m_Status_ReBoot = 0;
            this.m_Status_SelfCheck = 0;
            this.m_Status_SIM = 0;
            this.m_Status_Dial = 0;
            this.m_Flag_ReDial = 0;
            this.m_Address_Channel1 = 0;
            this.m_Address_Channel2 = 0;
            this.m_Address_Channel3 = 0;
            this.m_FrequencyBand = 0;
            this.m_ProtocolType = 0;
            this.m_Reserve1_OneByte = 0;
            this.m_Reserve2_OneByte = 0;
            this.m_Reserve3_OneByte = 0;
            // CSQ, ICMP_Delay and HeartBeat_Delay start at 1, while the other counters start at 0.
            this.m_CSQ = 1;
            this.m_LAC = 0;
            this.m_CI = 0;
            this.m_MNC = 0;
            this.m_ICMP_Delay = 1;
            this.m_ICMP_Lost = 0;
            this.m_ICMP_Send = 0;
            this.m_HeartBeat_Delay = 1;
            this.m_HeartBeat_Lost = 0;
            this.m_HeartBeat_Send = 0;
            this.m_DataFlow = 0;
            this.m_NetFormat = 0;
            this.m_Reserve4_TwoBytes = 0;
            this.m_Reserve5_TwoBytes = 0;
        }

        //数据更新
        public static ReadDataItem UpdateData(byte[] ReceiveDataItem)
        {
            // A null argument throws NullReferenceException here, before any check runs.
            int ReceiveDataItemLength = ReceiveDataItem.Length;
            byte[] tmpReceiveDataItem = new byte[ReceiveDataItemLength];
            // All decoding reads this copy, not the caller's array.
            Array.Copy(ReceiveDataItem, 0, tmpReceiveDataItem, 0, ReceiveDataItemLength);
            // Every early return hands back null, so a rejected frame is not taken for a report.
            ReadDataItem readDataItemData = new ReadDataItem();//创建一个本对象
            //数据长度不正确，
            if (ReceiveDataItemLength != 51) return null;
            //读取指令不正确，
            if ((tmpReceiveDataItem[0] != 85) || (tmpReceiveDataItem[1] != 170) ||
                (tmpReceiveDataItem[2] != 85) || (tmpReceiveDataItem[3] != 170))
            {
                // Bytes 0 to 3 must be the same marker that every builder below writes.
                return null;
            }
            //CRC不正确
            if (!CheckCRCData(tmpReceiveDataItem))
            {
                // CheckCRCData covers bytes 0 to 48 and compares its result with byte 49 (low) and
                // byte 50 (high).
                return null;
            }
            // A 51-byte report is laid out as: bytes 0 to 6 (the marker, then bytes 4 to 6, which
            // are not read); 14 one-byte fields at bytes 7 to 20; 14 two-byte fields at bytes 21
            // to 48; and the checksum at bytes 49 and 50. That gives 7 + 14 + 28 + 2 = 51.
            readDataItemData.m_TypeID = tmpReceiveDataItem[7];
            readDataItemData.m_Status_ReBoot = tmpReceiveDataItem[8];
            readDataItemData.m_Status_SelfCheck = tmpReceiveDataItem[9];
            readDataItemData.m_Status_SIM = tmpReceiveDataItem[10];
            readDataItemData.m_Status_Dial = tmpReceiveDataItem[11];
            readDataItemData.m_Flag_ReDial = tmpReceiveDataItem[12];
            readDataItemData.m_Address_Channel1 = tmpReceiveDataItem[13];
            readDataItemData.m_Address_Channel2 = tmpReceiveDataItem[14];
            readDataItemData.m_Address_Channel3 = tmpReceiveDataItem[15];
            readDataItemData.m_FrequencyBand = tmpReceiveDataItem[16];
            readDataItemData.m_ProtocolType = tmpReceiveDataItem[17];
            readDataItemData.m_Reserve1_OneByte = tmpReceiveDataItem[18];
            readDataItemData.m_Reserve2_OneByte = tmpReceiveDataItem[19];
            readDataItemData.m_Reserve3_OneByte = tmpReceiveDataItem[20];
            // Two-byte fields are big-endian, high byte first, unlike the checksum. For example,
            // byte 21 = 0x00 and byte 22 = 0x1F give m_CSQ = 31.
            readDataItemData.m_CSQ = (ushort)((tmpReceiveDataItem[21] << 8) | tmpReceiveDataItem[22]);
            readDataItemData.m_LAC = (ushort)((tmpReceiveDataItem[23] << 8) | tmpReceiveDataItem[24]);
            readDataItemData.m_CI = (ushort)((tmpReceiveDataItem[25] << 8) | tmpReceiveDataItem[26]);
            readDataItemData.m_MNC = (ushort)((tmpReceiveDataItem[27] << 8) | tmpReceiveDataItem[28]);
            readDataItemData.m_ICMP_Delay = (ushort)((tmpReceiveDataItem[29] << 8) | tmpReceiveDataItem[30]);
            readDataItemData.m_ICMP_Lost = (ushort)((tmpReceiveDataItem[31] << 8) | tmpReceiveDataItem[32]);
            readDataItemData.m_ICMP_Send = (ushort)((tmpReceiveDataItem[33] << 8) | tmpReceiveDataItem[34]);
            readDataItemData.m_HeartBeat_Delay = (ushort)((tmpReceiveDataItem[35] << 8) | tmpReceiveDataItem[36]);
            readDataItemData.m_HeartBeat_Lost = (ushort)((tmpReceiveDataItem[37] << 8) | tmpReceiveDataItem[38]);
            readDataItemData.m_HeartBeat_Send = (ushort)((tmpReceiveDataItem[39] << 8) | tmpReceiveDataItem[40]);
            readDataItemData.m_DataFlow = (ushort)((tmpReceiveDataItem[41] << 8) | tmpReceiveDataItem[42]);
            readDataItemData.m_NetFormat = (ushort)((tmpReceiveDataItem[43] << 8) | tmpReceiveDataItem[44]);
            readDataItemData.m_Reserve4_TwoBytes = (ushort)((tmpReceiveDataItem[45] << 8) | tmpReceiveDataItem[46]);
            readDataItemData.m_Reserve5_TwoBytes = (ushort)((tmpReceiveDataItem[47] << 8) | tmpReceiveDataItem[48]);
            // ReceiveNewDataFlag is still false on the returned object. Setting it is left to the
            // caller.
            return readDataItemData;
        }

        //读取状态
        public static byte[] ReadStatus()
        {
            // Command 0x19 with declared length 0x0001 and the single payload byte 0x02. The final
            // two bytes sit in the checksum position that CheckCRCData reads.
            return new byte[]
            {
                0x55, //85
                0xAA, //170
                0x55, //85
                0xAA, //170
                0x19, //25
                0x00,
                0x01,
                0x02,
                0xD0,
                0xD4
            };
        }

        //获取指令-硬件测试
        public static byte[] GetCMD_HardwareTest()
        {
            // Command 0x03 with declared length zero, so the frame is just the marker, the
            // command, the length and two trailing checksum-position bytes.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x03,
                0x00,
                0x00,
                0x11,
                0x65
            };
            // The array is created fresh on each call, so a caller may change the returned bytes
            // without affecting later calls.
            return CMD;
        }

        //获取指令-心跳包信息
        public static byte[] GetCMD_HeartBeat()
        {
            // Command 0x07 with an empty payload. The last two bytes occupy the checksum position.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x07,
                0x00,
                0x00,
                0x70,
                0x06
            };
            return CMD;
        }

        //获取指令-读取设备参数
        public static byte[] GetCMD_ReadConfig()
        {
            // Command 0x02 with an empty payload. The last two bytes occupy the checksum position.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x02,
                0x00,
                0x00,
                0xCD,
                0x3F
            };
            return CMD;
        }

        //获取指令-读取设备状态
        public static byte[] GetCMD_ReadStatus()
        {
            // Command 0x31 with an empty payload. This differs from ReadStatus above, which uses
            // command 0x19 and a one-byte payload.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x31,
                0x00,
                0x00,
                0x07,
                0x56
            };
            return CMD;
        }

        //获取指令-读取设备版本
        public static byte[] GetCMD_ReadVersion()
        {
            // Command 0x30 with an empty payload. The last two bytes occupy the checksum position.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x30,
                0x00,
                0x00,
                0xDB,
                0x0C
            };
            return CMD;
        }

        //获取指令-进入配置状态
        public static byte[] GetCMD_ConfigMode()
        {
            // Command 0x05 with length 0x0011 = 17 payload bytes. The first item is key 0x8110
            // with length 3 and three value bytes (7 bytes); the second is key 0x8111 with length
            // 6 and six value bytes (10 bytes); 7 + 10 = 17. The last two bytes fill the checksum
            // position.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x05,
                0x00,
                0x11,
                0x81,
                0x10,

                0x00,
                0x03,
                0x61,
                0x64,
                0x6D,

                0x81,
                0x11,
                0x00,
                0x06,
                0x31,
                0x32,
                0x33,
                0x34,
                0x35,
                0x36,

                0x1F,
                0x44
            };
            return CMD;
        }

        //获取指令-退出配置状态
        public static byte[] GetCMD_LogOff()
        {
            // Command 0x06 with an empty payload. The last two bytes occupy the checksum position.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x06,
                0x00,
                0x00,
                0xAC,
                0x5C
            };
            return CMD;
        }

        //获取指令-重启设备
        public static byte[] GetCMD_RebootDevice()
        {
            // Command 0x12 with length 5: one item with key 0x8129, length 0x0001 and value 0x01,
            // followed by the two checksum-position bytes.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x12,
                0x00,
                0x05,
                0x81,
                0x29,

                0x00,
                0x01,
                0x01,
                0xF0,
                0xB6
            };
            return CMD;
        }

        //获取指令-工厂恢复
        public static byte[] GetCMD_RecoveryFactory()
        {
            // Command 0x11 with an empty payload. The last two bytes occupy the checksum position.
            byte[] CMD =
            {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x11,
                0x00,
                0x00,
                0x3C,
                0x55
            };
            return CMD;
        }

        //获取指令-配置串口
        public static byte[] GetCMD_SetSerialPort(int SerialPortIndex,int BaudRate, int DataBits, int ParityBitsIndex, int StopBitsIndex)
        {
            // Command 0x01 with length 0x0015 = 21, made of four key, length and value items. The
            // baud rate takes two value bytes (6 bytes for that item), and data bits, stop bits
            // and parity take one each (5 bytes apiece), giving 7 + 21 = 28 bytes before the
            // checksum. Items go out as baud, data bits, stop bits, parity, which is not the
            // parameter order. The baud rate is written big-endian and only its low 16 bits fit:
            // 9600 = 0x2580 becomes 0x25, 0x80.
            byte[] SendDataArray = {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x01,
                0x00,
                0x15,
                0x00,
                0x11,

                0x00,
                0x02,
                ((byte)(BaudRate >> 8)),
                ((byte)(BaudRate)),
                0x00,
                0x12,

                0x00,
                0x01,
                ((byte)DataBits),
                0x00,
                0x13,

                0x00,
                0x01,
                ((byte)StopBitsIndex),
                0x00,
                0x14,

                0x00,
                0x01,
                ((byte)ParityBitsIndex)};
            // Port 2 keeps every value but changes the four keys at indices 7-8, 13-14, 18-19 and
            // 23-24 from 0x0011 to 0x0014 into 0x815C to 0x815F. Port 1 keeps the keys as
            // initialised.
            if (SerialPortIndex == 2)
            {
                SendDataArray[7] = 0x81;
                SendDataArray[8] = 0x5C;
                SendDataArray[13] = 0x81;
                SendDataArray[14] = 0x5D;
                SendDataArray[18] = 0x81;
                SendDataArray[19] = 0x5E;
                SendDataArray[23] = 0x81;
                SendDataArray[24] = 0x5F;
            }
            else if (SerialPortIndex != 1)
            {
                // For any index other than 1 or 2, everything from index 7 is zeroed while the
                // header still declares 21 payload bytes. The checksum is then computed over that
                // zeroed frame.
                Array.Clear(SendDataArray, 7, SendDataArray.Length - 7);
            }
            //添加CRC校验，然后返回发送数据
            return AddCRC_16_X25(SendDataArray, (ushort)(SendDataArray.Length));
        }
        //获取指令-配置GPRS
        public static byte[] GetCMD_SetGPRS(int GPRSIndex, byte[] ArrayDialingNumber, byte[] ArrayAPN, byte[] ArrayUserName, byte[] ArrayPassword)
        {
            // The 16 counts the four key and length pairs, two bytes each. For example, a 4-byte
            // number, a 5-byte APN and an empty user name and password give 25, a 32-byte buffer
            // and a 34-byte frame once the checksum is added. A null argument throws here.
            int DataArrayLength = ArrayDialingNumber.Length + ArrayAPN.Length + ArrayUserName.Length + ArrayPassword.Length + 16;
            // The seven extra bytes hold the marker, the command and the length. A new array
            // starts zeroed, so any byte not written below stays 0.
            byte[] SendDataArray = new byte[DataArrayLength + 7];
            SendDataArray[0] = 0x55;
            SendDataArray[1] = 0xAA;
            SendDataArray[2] = 0x55;
            SendDataArray[3] = 0xAA;
            SendDataArray[4] = 0x01;
            // The declared length is big-endian and counts only the payload, not the marker,
            // command, length or checksum.
            SendDataArray[5] = ((byte)(DataArrayLength >> 8));
            SendDataArray[6] = ((byte)(DataArrayLength));
            ushort k;
            int j;
            int i;
            // Index 1 writes keys 0x0001 to 0x0004, for the number, APN, user name and password in
            // that order. Each item is a two-byte key, a big-endian two-byte length and the raw
            // bytes, and k tracks the next write position. Any index other than 1 or 2 leaves the
            // payload all zeros but still sends the computed length.
            if (GPRSIndex == 1)
            {
                SendDataArray[7] = 0x00;
                SendDataArray[8] = 0x01;
                SendDataArray[9] = ((byte)(ArrayDialingNumber.Length >> 8));
                SendDataArray[10] = ((byte)(ArrayDialingNumber.Length));
                // Each item writes exactly 4 + its value length bytes, so the four items fill the
                // buffer to its last index with no gap and no overrun.
                k = 11;
                for (i = ArrayDialingNumber.Length, j = 0; j < i; j++)
                {
                    SendDataArray[k] = ArrayDialingNumber[j];
                    k++;
                }
                SendDataArray[k] = 0x00;
                k++;

                SendDataArray[k] = 0x02;
                k++;
                SendDataArray[k] = ((byte)(ArrayAPN.Length >> 8));
                k++;
                SendDataArray[k] = ((byte)(ArrayAPN.Length));
                k++;
                for (i = ArrayAPN.Length, j = 0; j < i; j++)
                {
                    SendDataArray[k] = ArrayAPN[j];
                    k++;
                }
                SendDataArray[k] = 0x00;
                k++;

                SendDataArray[k] = 0x03;
                k++;
                SendDataArray[k] = ((byte)(ArrayUserName.Length >> 8));
                k++;
                SendDataArray[k] = ((byte)(ArrayUserName.Length));
                k++;
                for (i = ArrayUserName.Length, j = 0; j < i; j++)
                {
                    SendDataArray[k] = ArrayUserName[j];
                    k++;
                }
                SendDataArray[k] = 0x00;
                k++;

                SendDataArray[k] = 0x04;
                k++;
                SendDataArray[k] = ((byte)(ArrayPassword.Length >> 8));
                k++;
                SendDataArray[k] = ((byte)(ArrayPassword.Length));
                k++;
                for (i = ArrayPassword.Length, j = 0; j < i; j++)
                {
                    SendDataArray[k] = ArrayPassword[j];
                    k++;
                }
            }
            else if (GPRSIndex == 2)
            {
                // Index 2 writes the same four items under keys 0xA002 to 0xA005. The high key
                // byte 0xA0 is written just before each following key byte.
                SendDataArray[7] = 0xA0;
                SendDataArray[8] = 0x02;
                SendDataArray[9] = ((byte)(ArrayDialingNumber.Length >> 8));
                SendDataArray[10] = ((byte)(ArrayDialingNumber.Length));
                k = 11;
                for (i = ArrayDialingNumber.Length, j = 0; j < i; j++)
                {
                    SendDataArray[k] = ArrayDialingNumber[j];
                    k++;
                }
                SendDataArray[k] = 0xA0;
                k++;

                SendDataArray[k] = 0x03;
                k++;
                SendDataArray[k] = ((byte)(ArrayAPN.Length >> 8));
                k++;
                SendDataArray[k] = ((byte)(ArrayAPN.Length));
                k++;
                for (i = ArrayAPN.Length, j = 0; j < i; j++)
                {
                    SendDataArray[k] = ArrayAPN[j];
                    k++;
                }
                SendDataArray[k] = 0xA0;
                k++;

                SendDataArray[k] = 0x04;
                k++;
                SendDataArray[k] = ((byte)(ArrayUserName.Length >> 8));
                k++;
                SendDataArray[k] = ((byte)(ArrayUserName.Length));
                k++;
                for (i = ArrayUserName.Length, j = 0; j < i; j++)
                {
                    SendDataArray[k] = ArrayUserName[j];
                    k++;
                }
                SendDataArray[k] = 0xA0;
                k++;

                SendDataArray[k] = 0x05;
                k++;
                SendDataArray[k] = ((byte)(ArrayPassword.Length >> 8));
                k++;
                SendDataArray[k] = ((byte)(ArrayPassword.Length));
                k++;
                for (i = ArrayPassword.Length, j = 0; j < i; j++)
                {
                    SendDataArray[k] = ArrayPassword[j];
                    k++;
                }
            }
            //添加CRC校验，然后返回发送数据
            return AddCRC_16_X25(SendDataArray, (ushort)(SendDataArray.Length));
        }
        //获取指令-设置设备模式
        public static byte[] GetCMD_SetStationMode(int StationMode_SelectedIndex)
        {
            // Command 0x01 with length 5: one item with key 0x8187, length 1 and the low byte of
            // the selected index. That is 12 bytes, or 14 after the checksum.
            byte[] SendDataArray = {
                0x55,//85
                0xAA,//170
                0x55,//85
                0xAA,//170
                0x01,
                0x00,
                0x05,
                0x81,
                0x87,
                0x00,
                0x01,
                ((byte)StationMode_SelectedIndex)};

            //添加CRC校验，然后返回发送数据
            return AddCRC_16_X25(SendDataArray, (ushort)(SendDataArray.Length));
        }


        //获取指令-设置登陆帧格式
        public static byte[] GetCMD_SetLogonFrame(int LogonFrameType_SelectedIndex, byte[] ArrayLogonFrame)
        {
            // The 9 counts the type item (key, length and one value byte: 5) plus the key and
            // length of the logon frame item (4). A 10-byte logon frame gives length 19, a 26-byte
            // buffer and a 28-byte result.
            int SendDataArrayLength = (ArrayLogonFrame.Length + 9);
            byte[] SendDataArray = new byte[SendDataArrayLength + 7];
            SendDataArray[0] = 0x55;//85
            SendDataArray[1] = 0xAA;//170
            SendDataArray[2] = 0x55;//85
            SendDataArray[3] = 0xAA;//170
            SendDataArray[4] = 0x01;
            SendDataArray[5] = ((byte)(SendDataArrayLength >> 8));
            SendDataArray[6] = ((byte)(SendDataArrayLength));

            // The first item is key 0x8174 carrying one byte, the low byte of the selected type.
            SendDataArray[7] = 0x81;
            SendDataArray[8] = 0x74;
            SendDataArray[9] = 0x00;
            SendDataArray[10] = 0x01;//一个字节
            SendDataArray[11] = ((byte)(LogonFrameType_SelectedIndex));


            // The second item is key 0x811D with a big-endian length, followed by the logon frame
            // bytes copied from index 16 to the end of the buffer.
            SendDataArray[12] = 0x81;
            SendDataArray[13] = 0x1D;
            SendDataArray[14] = ((byte)(ArrayLogonFrame.Length >> 8));
            SendDataArray[15] = ((byte)(ArrayLogonFrame.Length));
            ushort DataCounter = 16;
            for (int i = ArrayLogonFrame.Length, j = 0; j < i; j++)
            {
                SendDataArray[DataCounter] = ArrayLogonFrame[j];
                DataCounter++;
            }
            //添加CRC校验，然后返回发送数据
            return AddCRC_16_X25(SendDataArray, (ushort)(SendDataArray.Length));
        }




        /// <summary>
        /// Bitwise reflected CRC-16 with polynomial 0xA001. Each byte is XORed into RCRdata; the
        /// value is then shifted right eight times, and whenever the bit shifted out was 1 it is
        /// XORed with 0xA001. The caller supplies the seed and gets the register back with no final
        /// complement. Because length is a byte, at most 255 bytes from index 0 are covered.
        /// </summary>
        public static ushort CRCCheck(byte length, byte[] sentdata, ushort RCRdata)
        {
            byte i = 0;
            byte j;
            ushort a = 0xA001;
            ushort b;

            // A zero length skips the loop and returns the seed unchanged.
            if (0 < length)
            {
                while (i < length)
                {
                    RCRdata = (ushort)(sentdata[i] ^ RCRdata);
                    b = 8;
                    j = 0;
                    while (j < b)
                    {
                        // When the low bit is 0 the value only shifts; when it is 1 the value
                        // shifts and then takes the polynomial.
                        if (0 == (RCRdata & 1))
                        {
                            RCRdata = (ushort)((RCRdata) >> 1);
                        }
                        else
                        {
                            RCRdata = (ushort)((RCRdata) >> 1);
                            RCRdata = (ushort)(RCRdata ^ a);
                        }
                        j++;
                    }
                    i++;
                }
            }
            return RCRdata;
        }

        /// <summary>
        /// Table-driven FCS over len bytes starting at cp. Each step looks up fcsTab at the low
        /// byte of (fcs XOR next byte) and XORs that entry with fcs shifted right by 8. It reads
        /// the static fcsTab filled by the constructor. The pointer must address at least len
        /// readable bytes, and len 0 returns fcs unchanged.
        /// </summary>
        public unsafe ushort pppfcs16(ushort fcs, byte* cp, ushort len)
        {

            while ((len--) != 0)
                fcs = (ushort)((fcsTab[((fcs ^ (*cp++)) & 0xff)]) ^ (fcs >> 8));
            return (fcs);
        }

        /// <summary>
        /// Seeds with 0xFFFF, complements the FCS over len bytes, and writes it in place at cp[len]
        /// (low byte) and cp[len + 1] (high byte). The buffer must therefore hold len + 2 bytes.
        /// The return value is always 0.
        /// </summary>
        public unsafe byte byAddCrc16(byte* cp, ushort len)
        {
            ushort crc16 = (ushort)~pppfcs16(0xFFFF, cp, len);
            byte* crc16Pointer = cp + len;
            crc16Pointer[0] = (byte)crc16;
            crc16Pointer[1] = (byte)(crc16 >> 8);
            return 0;
        }
        // ------------------------------------------------------------------------------- -
        #region 字符串校验和，再求非+1，返回新数据集,输入数据，字节长度，输出数据，输出字节长度
        public static byte[] AddCRC_16_X25(byte[] ArrayData, ushort ArrayLength)
        {
            // Returns a new array two bytes longer than the input and leaves the input untouched.
            // The checksum covers the first ArrayLength bytes (every builder here passes the full
            // length), is seeded with 0xFFFF and complemented, and is then stored low byte first
            // in the two added bytes.
            byte[] NewDataArray = new byte[ArrayData.Length + 2];
            Array.Copy(ArrayData, 0, NewDataArray, 0, ArrayData.Length);
            ushort fcs = CalculatePPPfcs16(0xFFFF, ArrayData, ArrayLength);
            fcs = (ushort)~fcs;
            NewDataArray[NewDataArray.Length - 2] = (byte)fcs;
            NewDataArray[NewDataArray.Length - 1] = (byte)(fcs >> 8);
            return (NewDataArray);
        }
        //CRC校验：最后两个字节为前面所有字节的CRC，低字节在前
        public static bool CheckCRCData(byte[] ArrayData)
        {
            // An array with fewer than two bytes cannot hold a checksum, so it is rejected rather
            // than indexed.
            if (ArrayData.Length < 2)
            {
                return false;
            }
            // Recomputes exactly what AddCRC_16_X25 appends, so any frame built there passes here.
            // For the 51-byte report, bytes 0 to 48 are covered and the result is compared with
            // byte 49 (low) and byte 50 (high).
            ushort fcs = (ushort)~CalculatePPPfcs16(0xFFFF, ArrayData, (ushort)(ArrayData.Length - 2));
            return (ArrayData[ArrayData.Length - 2] == (byte)fcs) && (ArrayData[ArrayData.Length - 1] == (byte)(fcs >> 8));
        }
        /// <summary>
        /// Array-based counterpart of pppfcs16. Starting from the given fcs, each of the first
        /// ArrayLength bytes updates fcs to table[(fcs ^ byte) &amp; 0xFF] ^ (fcs &gt;&gt; 8). It
        /// is static and needs no instance. An ArrayLength larger than the array throws
        /// IndexOutOfRangeException.
        /// </summary>
        public static ushort CalculatePPPfcs16(ushort fcs, byte[] ArrayData, ushort ArrayLength)
        {
            // The table is local and rebuilt on every call, so this method never reads or changes
            // the static fcsTab.
            ushort[] fcsTab = new ushort[256]
            {
		        0x0000, 0x1189, 0x2312, 0x329b, 0x4624, 0x57ad, 0x6536, 0x74bf,
		        0x8c48, 0x9dc1, 0xaf5a, 0xbed3, 0xca6c, 0xdbe5, 0xe97e, 0xf8f7,
		        0x1081, 0x0108, 0x3393, 0x221a, 0x56a5, 0x472c, 0x75b7, 0x643e,
		        0x9cc9, 0x8d40, 0xbfdb, 0xae52, 0xdaed, 0xcb64, 0xf9ff, 0xe876,
		        0x2102, 0x308b, 0x0210, 0x1399, 0x6726, 0x76af, 0x4434, 0x55bd,
		        0xad4a, 0xbcc3, 0x8e58, 0x9fd1, 0xeb6e, 0xfae7, 0xc87c, 0xd9f5,
		        0x3183, 0x200a, 0x1291, 0x0318, 0x77a7, 0x662e, 0x54b5, 0x453c,
		        0xbdcb, 0xac42, 0x9ed9, 0x8f50, 0xfbef, 0xea66, 0xd8fd, 0xc974,
		        0x4204, 0x538d, 0x6116, 0x709f, 0x0420, 0x15a9, 0x2732, 0x36bb,
		        0xce4c, 0xdfc5, 0xed5e, 0xfcd7, 0x8868, 0x99e1, 0xab7a, 0xbaf3,
		        0x5285, 0x430c, 0x7197, 0x601e, 0x14a1, 0x0528, 0x37b3, 0x263a,
		        0xdecd, 0xcf44, 0xfddf, 0xec56, 0x98e9, 0x8960, 0xbbfb, 0xaa72,
		        0x6306, 0x728f, 0x4014, 0x519d, 0x2522, 0x34ab, 0x0630, 0x17b9,
		        0xef4e, 0xfec7, 0xcc5c, 0xddd5, 0xa96a, 0xb8e3, 0x8a78, 0x9bf1,
		        0x7387, 0x620e, 0x5095, 0x411c, 0x35a3, 0x242a, 0x16b1, 0x0738,
		        0xffcf, 0xee46, 0xdcdd, 0xcd54, 0xb9eb, 0xa862, 0x9af9, 0x8b70,
		        0x8408, 0x9581, 0xa71a, 0xb693, 0xc22c, 0xd3a5, 0xe13e, 0xf0b7,
		        0x0840, 0x19c9, 0x2b52, 0x3adb, 0x4e64, 0x5fed, 0x6d76, 0x7cff,
		        0x9489, 0x8500, 0xb79b, 0xa612, 0xd2ad, 0xc324, 0xf1bf, 0xe036,
		        0x18c1, 0x0948, 0x3bd3, 0x2a5a, 0x5ee5, 0x4f6c, 0x7df7, 0x6c7e,
		        0xa50a, 0xb483, 0x8618, 0x9791, 0xe32e, 0xf2a7, 0xc03c, 0xd1b5,
		        0x2942, 0x38cb, 0x0a50, 0x1bd9, 0x6f66, 0x7eef, 0x4c74, 0x5dfd,
		        0xb58b, 0xa402, 0x9699, 0x8710, 0xf3af, 0xe226, 0xd0bd, 0xc134,
		        0x39c3, 0x284a, 0x1ad1, 0x0b58, 0x7fe7, 0x6e6e, 0x5cf5, 0x4d7c,
		        0xc60c, 0xd785, 0xe51e, 0xf497, 0x8028, 0x91a1, 0xa33a, 0xb2b3,
		        0x4a44, 0x5bcd, 0x6956, 0x78df, 0x0c60, 0x1de9, 0x2f72, 0x3efb,
		        0xd68d, 0xc704, 0xf59f, 0xe416, 0x90a9, 0x8120, 0xb3bb, 0xa232,
		        0x5ac5, 0x4b4c, 0x79d7, 0x685e, 0x1ce1, 0x0d68, 0x3ff3, 0x2e7a,
		        0xe70e, 0xf687, 0xc41c, 0xd595, 0xa12a, 0xb0a3, 0x8238, 0x93b1,
		        0x6b46, 0x7acf, 0x4854, 0x59dd, 0x2d62, 0x3ceb, 0x0e70, 0x1ff9,
		        0xf78f, 0xe606, 0xd49d, 0xc514, 0xb1ab, 0xa022, 0x92b9, 0x8330,
		        0x7bc7, 0x6a4e, 0x58d5, 0x495c, 0x3de3, 0x2c6a, 0x1ef1, 0x0f78
	        };

            // The postfix decrement makes the loop run exactly ArrayLength times, and zero returns
            // the seed untouched. For example, a first step with seed 0xFFFF and byte 0x55 uses
            // index (0xFFFF ^ 0x55) & 0xFF = 0xAA, so fcs becomes table[0xAA] ^ 0x00FF.
            ushort len = ArrayLength;
            int DataCount = 0;
            while ((len--) != 0)
                fcs = (ushort)((fcsTab[((fcs ^ (ArrayData[DataCount++])) & 0xff)]) ^ (fcs >> 8));
            return (fcs);
        }
        #endregion

        /// <summary>
        /// Reports ReceiveNewDataFlag, which starts false in the constructor and is not set by
        /// UpdateData. Only SetReceiveNewDataFlag or a direct write to the public field changes it.
        /// </summary>
        public bool IsReceiveNewData()
        {
            return ReceiveNewDataFlag;
        }
        public void SetReceiveNewDataFlag(bool newFlag)
        {
            ReceiveNewDataFlag = newFlag;
        }
        /// <summary>
        /// Public, so callers can also read or write it directly, bypassing the two methods above.
        /// </summary>
        public bool ReceiveNewDataFlag;
        /// <summary>
        /// Set to the construction time. See the constructor.
        /// </summary>
        public DateTime m_Time;
        /// <summary>
        /// The one-byte fields from here through m_Reserve3_OneByte take report bytes 7 to 20, one
        /// byte each, in declaration order.
        /// </summary>
        public byte m_TypeID;
        public byte m_Status_ReBoot;
        public byte m_Status_SelfCheck;
        public byte m_Status_SIM;
        public byte m_Status_Dial;
        public byte m_Flag_ReDial;
        public byte m_Address_Channel1;
        public byte m_Address_Channel2;
        public byte m_Address_Channel3;
        public byte m_FrequencyBand;
        public byte m_ProtocolType;
        public byte m_Reserve1_OneByte;
        public byte m_Reserve2_OneByte;
        public byte m_Reserve3_OneByte;
        /// <summary>
        /// The two-byte fields from here through m_Reserve5_TwoBytes take report bytes 21 to 48,
        /// two bytes each, high byte first, in declaration order.
        /// </summary>
        public ushort m_CSQ;
        public ushort m_LAC;
        public ushort m_CI;
        public ushort m_MNC;
        public ushort m_ICMP_Delay;
        public ushort m_ICMP_Lost;
        public ushort m_ICMP_Send;
        public ushort m_HeartBeat_Delay;
        public ushort m_HeartBeat_Lost;
        public ushort m_HeartBeat_Send;
        public ushort m_DataFlow;
        public ushort m_NetFormat;
        public ushort m_Reserve4_TwoBytes;
        public ushort m_Reserve5_TwoBytes;
        /// <summary>
        /// Static and rewritten by every constructor call. It is read by pppfcs16, and through it
        /// by byAddCrc16, both of which need an instance, so the table is always filled before they
        /// run.
        /// </summary>
        public static ushort[] fcsTab;
    }
}
