/*
 * Holds one device's whole configuration as public fields and fills them from configuration
 * packets that arrive as byte arrays. Reset, which the constructor runs, loads the factory
 * defaults. LoadDataFromArrayData checks a packet's header and total length, then walks the body
 * as a list of address-tagged records and hands each record to LoadParamData. LoadParamData picks
 * the target field from the record's two address bytes and converts the value with the helper
 * converters at the end of the class. LoadDataFromArrayData_Old reads the same kind of packet as
 * one fixed sequence of records, with no address lookup. Most settings are kept as a numeric index
 * plus a display string, and the parsers rewrite the paired string after they store an index.
 */
using System;

namespace DTUConfig
{
    public partial class DeviceConfigItem : IDisposable
    {
        /// <summary>
        /// Reset clears this flag. LoadDataFromArrayData sets it on entry and clears it on any
        /// header, length or record failure, so when that call returns the flag equals its return
        /// value. LoadDataFromArrayData_Old sets it to true only after the last record of its fixed
        /// sequence has been read.
        /// </summary>
        public Boolean m_IsNewData;
 
        /// <summary>
        /// Serial port 1 settings. For baud rate, stop bit and parity, the _Index field holds a
        /// position in the LoadBaudRate, LoadStopBit or LoadParityBit table, not the setting
        /// itself: baud index 12 means 115200 bps, not 12.
        /// </summary>
        public Int32 m_BaudRate_Index_SerialPort1;
        /// <summary>
        /// Data bits are kept as the plain number received, with no table lookup and no paired
        /// display string. The default is 8.
        /// </summary>
        public Int32 m_DataBit_SerialPort1;
        public Int32 m_StopBit_Index_SerialPort1;
        public Int32 m_ParityBit_Index_SerialPort1;
        /// <summary>
        /// Scan interval and reply timeout are stored as received. LoadDataFromArrayData_Old reads
        /// the scan interval from two bytes and the reply timeout from one, so there the timeout
        /// stays within 0 to 255.
        /// </summary>
        public Int32 m_ScanInterval_SerialPort1;
        public Int32 m_PackageReplyOverTime_SerialPort1;
        /// <summary>
        /// LoadDataFromArrayData_Old reads the frame length as two big-endian bytes, so there it
        /// ranges from 0 to 65535. The default of 1024 arrives as 0x04 0x00.
        /// </summary>
        public Int32 m_FrameLength_SerialPort1;

        /// <summary>
        /// Display text for the index fields above. Nothing converts these strings back into
        /// indexes, so code that changes an index by hand must also rewrite the matching string, as
        /// the parsers do after each index they store.
        /// </summary>
        public String m_BaudRate_Value_SerialPort1;
        public String m_StopBit_Value_SerialPort1;
        public String m_ParityBit_Value_SerialPort1;

        /// <summary>
        /// Serial port 2 uses the same layout as port 1. In LoadParamData, port 2 records sit under
        /// address high byte 0x81, while most port 1 records sit under 0x00. The exception is port
        /// 1's frame length, which is at 0x81/0x18.
        /// </summary>
        public Int32 m_BaudRate_Index_SerialPort2;
        public Int32 m_DataBit_SerialPort2;
        public Int32 m_StopBit_Index_SerialPort2;
        public Int32 m_ParityBit_Index_SerialPort2;
        public Int32 m_ScanInterval_SerialPort2;
        public Int32 m_PackageReplyOverTime_SerialPort2;
        public Int32 m_FrameLength_SerialPort2;

        public String m_BaudRate_Value_SerialPort2;
        public String m_StopBit_Value_SerialPort2;
        public String m_ParityBit_Value_SerialPort2;
 
        /// <summary>
        /// DTU link settings. ConnectPlatform, ConnectType, TelephoneActivate, SMSActivate,
        /// LocalDataActivate, SeparateFlow, LinkType and DTUConfigModeType are treated as
        /// two-state. Index 0 gives one display text and any other value gives the other, so 1 and
        /// 255 display the same.
        /// </summary>
        public Int32 m_ConnectPlatform_Index_DTU;
        public Int32 m_ConnectType_Index_DTU;
        public Int32 m_TelephoneActivate_Index_DTU;
        public Int32 m_SMSActivate_Index_DTU;
        public Int32 m_LocalDataActivate_Index_DTU;
        /// <summary>
        /// LoadDataFromArrayData_Old reads the activate interval from two bytes and the offline
        /// interval from one byte. LoadDataFromArrayData accepts any width from one to four bytes
        /// and decodes it through GetIntValueFrom_ArrayData.
        /// </summary>
        public Int32 m_ActivateTimerInterval_DTU;
        public Int32 m_OfflineTimerInterval_DTU;
        public Int32 m_SeparateFlow_Index_DTU;
        public Int32 m_LinkType_Index_DTU;
        /// <summary>
        /// Station mode 0 displays as "TCP Server" and any other value as "Client". Reset uses 1,
        /// so a new instance shows "Client".
        /// </summary>
        public Int32 m_StationMode_Index_DTU;
        public String m_StationIP_DTU;
        public Int32 m_StationPort_DTU;
        /// <summary>
        /// Config mode 0 displays as "Frame" and any other value as "Flow". Reset sets index 0
        /// together with the literal "Frame".
        /// </summary>
        public Int32 m_DTUConfigModeType_Index_DTU;

        /// <summary>
        /// The three activation strings read "Disabled" for index 0 and "Enabled" otherwise. That
        /// is the opposite direction from the Telnet flag further down, where 0 means "Enabled".
        /// </summary>
        public String m_ConnectPlatform_Value_DTU;
        public String m_ConnectType_Value_DTU;
        public String m_TelephoneActivate_Value_DTU;
        public String m_SMSActivate_Value_DTU;
        public String m_LocalDataActivate_Value_DTU;
        public String m_SeparateFlow_Value_DTU;
        public String m_LinkType_Value_DTU;
        public String m_StationMode_Value_DTU;

        public String m_DTUConfigModeType_Value_DTU;

        /// <summary>
        /// 拨号服务器GPRS1 Param
        /// </summary>
        public Int32 m_AutoDialled_Index_GPRS1 ;
        /// <summary>
        /// Dial-up text settings are decoded from the record bytes as ASCII. The byte count comes
        /// from the record's own length field, so a zero-length record produces an empty string,
        /// not a failure.
        /// </summary>
        public String m_DialingNumber_GPRS1;
        public String m_APN_GPRS1;
        public String m_UserName_GPRS1;
        public String m_Password_GPRS1;
        /// <summary>
        /// In LoadDataFromArrayData_Old, the PPP heartbeat and redial interval are two-byte values
        /// (0 to 65535) and the redial count is a one-byte value (0 to 255). LoadParamData takes
        /// any width from one to four bytes.
        /// </summary>
        public Int32 m_PPPHeartBeatInterval_GPRS1;
        public Int32 m_ReDialledInterval_GPRS1;
        public Int32 m_ReDialledCount_GPRS1;
        /// <summary>
        /// Network mode index 0 to 3 maps to Auto, 2G, 3G and 4G. Any other value also shows as
        /// Auto, so an unknown mode cannot be told apart from index 0 by the string alone.
        /// </summary>
        public Int32 m_NetMode_Index_GPRS1;

        /// <summary>
        /// Index 0 gives "No" and any other value gives "Yes"; Reset starts both links with index 1
        /// and "Yes".
        /// </summary>
        public String m_AutoDialled_Value_GPRS1;
        public String m_NetMode_Value_GPRS1; 

        /// <summary>
        /// 拨号服务器GPRS2 Param
        /// </summary>
        public Int32 m_AutoDialled_Index_GPRS2 ;
        /// <summary>
        /// GPRS2 mirrors GPRS1. LoadParamData finds the GPRS2 records under address high byte 0xa0.
        /// The GPRS1 records are spread over 0x00, 0x80, 0x81 and 0x91.
        /// </summary>
        public String m_DialingNumber_GPRS2;
        public String m_APN_GPRS2;
        public String m_UserName_GPRS2;
        public String m_Password_GPRS2;
        public Int32 m_PPPHeartBeatInterval_GPRS2;
        public Int32 m_ReDialledInterval_GPRS2;
        public Int32 m_ReDialledCount_GPRS2;
        public Int32 m_NetMode_Index_GPRS2;

        public String m_AutoDialled_Value_GPRS2;
        public String m_NetMode_Value_GPRS2; 

        /// <summary>
        /// Platform Param
        /// </summary>
        public String m_DeviceID_Platform;
        public String m_GateWayIP_Platform;
        public Int32 m_GateWayPort_Platform;
        public Int32 m_ConnectType_Index_Platform;
        /// <summary>
        /// The platform heartbeat is set by record 0x00/0x16 in LoadParamData.
        /// LoadDataFromArrayData_Old reads it as a two-byte value.
        /// </summary>
        public Int32 m_HeartBeatInterval_Platform;
        /// <summary>
        /// SMS numbers are kept as ASCII text as received, not as digits packed into binary, so any
        /// leading zeros or plus signs the device sends are kept.
        /// </summary>
        public String m_SMSCenterNumber_Platform;
        public String m_SMSAlarmNumber_Platform;

        public String m_ConnectType_Value_Platform;

        /// <summary>
        /// GateWay Param
        /// </summary>
        public String m_DTUDeviceID_GateWay; 
        /// <summary>
        /// The gateway IP and port are filled together from one record by
        /// GetIPAndPortFrom_ArrayData. The record holds four address bytes followed by the port,
        /// high byte first.
        /// </summary>
        public String m_GateWayIP_GateWay;
        public Int32 m_GateWayPort_GateWay;
        public String m_DomainName_GateWay;
        /// <summary>
        /// Gateway connect type indexes 0 to 6 and 8 have their own display names. Index 7 and
        /// every other value fall back to "TCP", the same text as index 0.
        /// </summary>
        public Int32 m_ConnectType_Index_GateWay;
        /// <summary>
        /// In LoadDataFromArrayData_Old the resend count is one byte (0 to 255) and the heartbeat
        /// interval is two bytes (0 to 65535).
        /// </summary>
        public Int32 m_ReSendCountOfFailure_GateWay;
        public Int32 m_HeartBeatInterval_GateWay; 
        /// <summary>
        /// DNS servers arrive as four raw address bytes and are stored as dotted decimal text built
        /// by GetIPFrom_ArrayData.
        /// </summary>
        public String m_DNS_IP1_GateWay;
        public String m_DNS_IP2_GateWay; 

        public Int32 m_BindingSerialPort_Index_GateWay;

        public String m_ConnectType_Value_GateWay; 
        public String m_BindingSerialPort_Value_GateWay;

        /// <summary>
        /// Data Center Param
        /// </summary>
        public String m_UserIP1_DataCenter;
        /// <summary>
        /// Each data center slot is filled from two records: one IP-and-port record that sets both
        /// the IP and the port, and one ASCII domain-name record. In LoadParamData the IP records
        /// are 0x80/0x0d, 0x0f, 0x11 and 0x13, and the domain names are 0x81/0x24 to 0x27.
        /// </summary>
        public Int32 m_UserPort1_DataCenter;
        public String m_DomainName1_DataCenter;
        public Int32 m_BindingSerialPort_Index1_DataCenter;

        public String m_UserIP2_DataCenter;
        public Int32 m_UserPort2_DataCenter;
        public String m_DomainName2_DataCenter;
        public Int32 m_BindingSerialPort_Index2_DataCenter;

        public String m_UserIP3_DataCenter;
        public Int32 m_UserPort3_DataCenter;
        public String m_DomainName3_DataCenter;
        public Int32 m_BindingSerialPort_Index3_DataCenter;

        public String m_UserIP4_DataCenter;
        public Int32 m_UserPort4_DataCenter;
        public String m_DomainName4_DataCenter;
        public Int32 m_BindingSerialPort_Index4_DataCenter;

        public String m_BindingSerialPort_Value1_DataCenter;
        public String m_BindingSerialPort_Value2_DataCenter;
        public String m_BindingSerialPort_Value3_DataCenter;
        public String m_BindingSerialPort_Value4_DataCenter;

        /// <summary>
        /// MultiConnection Param
        /// </summary>
        public Int32 m_ReConnectInterval_Min_MultiConnection;
        public Int32 m_ReConnectInterval_Max_MultiConnection;
        /// <summary>
        /// Polling mode index 78 displays as "Concurrency" and every other value as "Polling".
        /// Reset uses 78, so a new instance shows "Concurrency".
        /// </summary>
        public Int32 m_PollingMode_Index_DataCenter;
        public Int32 m_ServerPort_DataCenter;

        public String m_PollingMode_Value_DataCenter;

        /// <summary>
        /// Other Cenfig Param
        /// </summary>
        public Int32 m_LoginCount_OtherConfig;
        /// <summary>
        /// Telnet index 0 means "Enabled" and any other value means "Disabled", the reverse of the
        /// DTU activation flags. Code that sets this index must keep that polarity.
        /// </summary>
        public Int32 m_TelnetEnabled_Index_OtherConfig;
        /// <summary>
        /// Debug indexes 1 and 2 name a serial port, while 0 and any other value show "No". Both
        /// "Yes" strings end with a space, which matters to any code that compares them exactly.
        /// </summary>
        public Int32 m_IsDebugMode_Index_OtherConfig;
        /// <summary>
        /// Low power index 0 is Balanced, 1 is LowPower and 8 is High Performance. Any other value,
        /// including 2 to 7, also shows Balanced.
        /// </summary>
        public Int32 m_LowPowerMode_Index_OtherConfig;

        public String m_TelnetEnabled_Value_OtherConfig;
        public String m_IsDebugMode_Value_OtherConfig;
        public String m_LowPowerMode_Value_OtherConfig; 

        public String m_ProductID_Network;
        public Int32 m_WorkMode_Index_OtherConfig;
        public String m_TrustNumberList_OtherConfig;
        public String m_DeviceID_OtherConfig;
        /// <summary>
        /// The network IP and port are filled together from one six-byte record, in the same way as
        /// the gateway and data center addresses.
        /// </summary>
        public String m_NetworkIP_Network;
        public Int32 m_NetworkPort_Network;
        /// <summary>
        /// The network heartbeat is a two-byte big-endian value in LoadDataFromArrayData_Old.
        /// </summary>
        public Int32 m_HeartBeatInterval_Network;

        public String m_WorkMode_Value_OtherConfig;


        /// <summary>
        /// AdminAccount Param
        /// </summary>
        public String m_UserName_Admin_AdminAccount;
        /// <summary>
        /// Account names and passwords are held as plain strings decoded as ASCII straight from the
        /// packet, with no further transformation.
        /// </summary>
        public String m_Password_Admin_AdminAccount;
        public String m_UserName_User_AdminAccount;
        public String m_Password_User_AdminAccount;
        
        /// <summary>
        /// ICMP Config Param
        /// </summary>
        public String m_HostIP_ICMP;
        public Int32 m_PacketLossCount_ICMP;
        public Int32 m_NetworkFreeInterval_ICMP; 


        /// <summary>
        /// CustomFrame Config Param
        /// </summary>
        /// 
        public Int32 m_LogonFrameType_Index_CustomFrame;
        /// <summary>
        /// Each custom frame has a type index and a content string. Type index 0 to 2 maps to
        /// ASCII, HEX and DC, and anything else maps to ASCII. The content is always decoded from
        /// the packet as ASCII text, whatever the type says.
        /// </summary>
        public String m_LogonFrame_CustomFrame ;

        public Int32 m_LogonReplyFrameType_Index_CustomFrame;
        public String m_LogonReplyFrame_CustomFrame ;

        public Int32 m_HeartBeatFrameType_Index_CustomFrame;
        public String m_HeartBeatFrame_CustomFrame ;

        public Int32 m_HeartBeatReplyFrameType_Index_CustomFrame;
        public String m_HeartBeatReplyFrame_CustomFrame ;

        public Int32 m_ExitFrameType_Index_CustomFrame;
        public String m_ExitFrame_CustomFrame ;

        public Int32 m_ExitReplyFrameType_Index_CustomFrame;
        public String m_ExitReplyFrame_CustomFrame ;


        /// <summary>
        /// Display names for the six frame type indexes. The switches in Reset and in both parsers
        /// refresh them after the indexes change.
        /// </summary>
        public String m_LogonFrameType_Value_CustomFrame ;
        public String m_LogonReplyFrameType_Value_CustomFrame ;
        public String m_HeartBeatFrameType_Value_CustomFrame ;
        public String m_HeartBeatReplyFrameType_Value_CustomFrame ;
        public String m_ExitFrameType_Value_CustomFrame ;
        public String m_ExitReplyFrameType_Value_CustomFrame ; 

        public DeviceConfigItem()
        {
            // Running Reset here gives a new instance the factory defaults rather than zeros and
            // null strings.
            Reset();
        } 

        /// <summary>
        /// 恢复出厂值
        /// </summary>
        public void Reset()
        {
            /// <summary>
            /// 出厂值
            /// </summary>
            m_IsNewData = false;

            // Port 1 defaults to baud index 12, which LoadBaudRate maps to "115200", matching the
            // literal set below. Reset writes both values directly instead of calling
            // LoadBaudRate, so any change to one must be made to the other.
            m_BaudRate_Index_SerialPort1 = 12;
            m_DataBit_SerialPort1 = 8;
            m_StopBit_Index_SerialPort1 = 0;
            m_ParityBit_Index_SerialPort1 = 0;
            m_ScanInterval_SerialPort1 = 1;
            m_PackageReplyOverTime_SerialPort1 = 1;
            m_FrameLength_SerialPort1 = 1024;

            m_BaudRate_Value_SerialPort1 = "115200";
            m_StopBit_Value_SerialPort1 = "1";
            m_ParityBit_Value_SerialPort1 = "None";

            // Port 2 defaults to index 6, LoadBaudRate's "9600", so the two ports start at
            // different speeds. As with port 1, the literal string must follow the index.
            m_BaudRate_Index_SerialPort2 = 6;
            m_DataBit_SerialPort2 = 8;
            m_StopBit_Index_SerialPort2 = 0;
            m_ParityBit_Index_SerialPort2 = 0;
            m_ScanInterval_SerialPort2 = 1;
            m_PackageReplyOverTime_SerialPort2 = 1;
            m_FrameLength_SerialPort2 = 1024;

            m_BaudRate_Value_SerialPort2 = "9600";
            m_StopBit_Value_SerialPort2 = "1";
            m_ParityBit_Value_SerialPort2 = "None";

            // DTU defaults. Each literal string below is the text the parsers would produce for
            // the index set here; for example, TelephoneActivate 1 gives "Enabled" and
            // SeparateFlow 1 gives "Yes".
            m_ConnectPlatform_Index_DTU = 0;
            m_ConnectType_Index_DTU = 0;
            m_TelephoneActivate_Index_DTU = 1;
            m_SMSActivate_Index_DTU = 1;
            m_LocalDataActivate_Index_DTU = 1;
            m_ActivateTimerInterval_DTU = 5;
            m_OfflineTimerInterval_DTU = 3;
            m_SeparateFlow_Index_DTU = 1;
            m_LinkType_Index_DTU = 0;
            m_StationMode_Index_DTU = 1;
            m_StationIP_DTU = "";
            m_StationPort_DTU = 0;
            m_DTUConfigModeType_Index_DTU = 0;

            m_ConnectPlatform_Value_DTU = "No";
            m_ConnectType_Value_DTU = "Persistent Connection";
            m_TelephoneActivate_Value_DTU = "Enabled";
            m_SMSActivate_Value_DTU = "Enabled";
            m_LocalDataActivate_Value_DTU = "Enabled";
            m_SeparateFlow_Value_DTU = "Yes";
            m_LinkType_Value_DTU = "GPRS";
            m_StationMode_Value_DTU = "Client";

            m_DTUConfigModeType_Value_DTU = "Frame";


            /// <summary>
            /// 拨号服务器GPRS1 Param
            /// </summary>
            m_AutoDialled_Index_GPRS1 = 1;
            m_DialingNumber_GPRS1 = "";
            m_APN_GPRS1 = "";
            // Both GPRS links start with the same user name and password, and an empty dialing
            // number and APN, until a packet supplies real values.
            m_UserName_GPRS1 = "card";
            m_Password_GPRS1 = "card";
            // The PPP heartbeat, redial interval and redial count defaults are the same for both
            // GPRS links.
            m_PPPHeartBeatInterval_GPRS1 = 50;
            m_ReDialledInterval_GPRS1 = 0;
            m_ReDialledCount_GPRS1 = 5;
            m_NetMode_Index_GPRS1 = 0;

            m_AutoDialled_Value_GPRS1 = "Yes";
            m_NetMode_Value_GPRS1 = "Auto";


            /// <summary>
            /// 拨号服务器GPRS2 Param
            /// </summary>
            m_AutoDialled_Index_GPRS2 = 1;
            m_DialingNumber_GPRS2 = "";
            m_APN_GPRS2 = "";
            m_UserName_GPRS2 = "card";
            m_Password_GPRS2 = "card";
            m_PPPHeartBeatInterval_GPRS2 = 50;
            m_ReDialledInterval_GPRS2 = 0;
            m_ReDialledCount_GPRS2 = 5;
            m_NetMode_Index_GPRS2 = 0;

            m_AutoDialled_Value_GPRS2 = "Yes";
            m_NetMode_Value_GPRS2 = "Auto";

            /// <summary>
            /// Platform Param
            /// </summary>
            m_DeviceID_Platform = "";
            m_GateWayIP_Platform = "0.0.0.0";
            m_GateWayPort_Platform = 0;
            m_ConnectType_Index_Platform = 0;
            m_HeartBeatInterval_Platform = 30;
            m_SMSCenterNumber_Platform = "8613800592500";
            m_SMSAlarmNumber_Platform = "";

            m_ConnectType_Value_Platform = "";


            /// <summary>
            /// GateWay Param
            /// </summary>
            m_DTUDeviceID_GateWay = "00000000001";
            m_GateWayIP_GateWay = "203.0.113.31";
            m_GateWayPort_GateWay = 5017;
            m_DomainName_GateWay = "";
            m_ConnectType_Index_GateWay = 0;
            m_ReSendCountOfFailure_GateWay = 1;
            m_HeartBeatInterval_GateWay = 60;
            m_DNS_IP1_GateWay = "8.8.8.8";
            m_DNS_IP2_GateWay = "8.8.8.8";

            m_BindingSerialPort_Index_GateWay = 0;

            m_ConnectType_Value_GateWay = "TCP";
            m_BindingSerialPort_Value_GateWay = "";


            /// <summary>
            /// Data Center Param
            /// </summary>
            m_UserIP1_DataCenter = "0.0.0.0";
            m_UserPort1_DataCenter = 0;
            m_DomainName1_DataCenter = "";
            m_BindingSerialPort_Index1_DataCenter = 0;

            m_UserIP2_DataCenter = "0.0.0.0";
            m_UserPort2_DataCenter = 0;
            m_DomainName2_DataCenter = "";
            m_BindingSerialPort_Index2_DataCenter = 0;

            m_UserIP3_DataCenter = "0.0.0.0";
            m_UserPort3_DataCenter = 0;
            m_DomainName3_DataCenter = "";
            m_BindingSerialPort_Index3_DataCenter = 0;

            m_UserIP4_DataCenter = "0.0.0.0";
            m_UserPort4_DataCenter = 0;
            m_DomainName4_DataCenter = "";
            m_BindingSerialPort_Index4_DataCenter = 0;

            m_BindingSerialPort_Value1_DataCenter = "";
            m_BindingSerialPort_Value2_DataCenter = "";
            m_BindingSerialPort_Value3_DataCenter = "";
            m_BindingSerialPort_Value4_DataCenter = "";


            /// <summary>
            /// MultiConnection Param
            /// </summary>
            m_ReConnectInterval_Min_MultiConnection = 60;
            m_ReConnectInterval_Max_MultiConnection = 60;
            // The branch below tests the value just assigned, so with 78 it always stores
            // "Concurrency". If the default index changes, the string follows without a second
            // edit.
            m_PollingMode_Index_DataCenter = 78;
            m_ServerPort_DataCenter = 0;

            if (m_PollingMode_Index_DataCenter == 78)
            {
                m_PollingMode_Value_DataCenter = "Concurrency";
            }
            else
            {
                m_PollingMode_Value_DataCenter = "Polling";
            }

            /// <summary>
            /// Other Cenfig Param
            /// </summary>
            m_LoginCount_OtherConfig = 5;
            m_TelnetEnabled_Index_OtherConfig = 0;
            m_IsDebugMode_Index_OtherConfig = 0;
            m_LowPowerMode_Index_OtherConfig = 1;

            m_TelnetEnabled_Value_OtherConfig = "Enabled";
            m_IsDebugMode_Value_OtherConfig = "No";

            // With index 1 set just above, this switch stores "LowPower". Because it is a switch
            // rather than a literal, the string follows any new default index.
            switch (m_LowPowerMode_Index_OtherConfig)
            {
                case 0:
                    m_LowPowerMode_Value_OtherConfig = "Balanced";
                    break;

                case 1:
                    m_LowPowerMode_Value_OtherConfig = "LowPower";
                    break;

                case 8:
                    m_LowPowerMode_Value_OtherConfig = "High Performance";
                    break;

                default:
                    m_LowPowerMode_Value_OtherConfig = "Balanced";
                    break;

            }

            m_ProductID_Network = "";
            m_WorkMode_Index_OtherConfig = 0;
            m_TrustNumberList_OtherConfig = "00000000";
            m_DeviceID_OtherConfig = "";
            m_NetworkIP_Network = "0.0.0.0";
            m_NetworkPort_Network = 0;
            m_HeartBeatInterval_Network = 30;

            m_WorkMode_Value_OtherConfig = "";


            /// <summary>
            /// AdminAccount Param
            /// </summary>
            m_UserName_Admin_AdminAccount = "adm";
            m_Password_Admin_AdminAccount = "123456";
            m_UserName_User_AdminAccount = "guest";
            m_Password_User_AdminAccount = "123456";

            /// <summary>
            /// ICMP Config Param
            /// </summary>
            m_HostIP_ICMP = "0.0.0.0";
            m_PacketLossCount_ICMP = 3;
            m_NetworkFreeInterval_ICMP = 30;


            /// <summary>
            /// CustomFrame Config Param
            /// </summary>
            /// 
            m_LogonFrameType_Index_CustomFrame = 0;
            // Only the logon frame has default content; the other five frame strings start empty.
            m_LogonFrame_CustomFrame = "DTU_NAME:ZC01";

            m_LogonReplyFrameType_Index_CustomFrame = 0;
            m_LogonReplyFrame_CustomFrame = "";

            m_HeartBeatFrameType_Index_CustomFrame = 0;
            m_HeartBeatFrame_CustomFrame = "";

            m_HeartBeatReplyFrameType_Index_CustomFrame = 0;
            m_HeartBeatReplyFrame_CustomFrame = "";

            m_ExitFrameType_Index_CustomFrame = 0;
            m_ExitFrame_CustomFrame = "";

            m_ExitReplyFrameType_Index_CustomFrame = 0;
            m_ExitReplyFrame_CustomFrame = "";

            // All six type indexes are 0 here, so each of the following switches takes its case 0
            // branch and stores "ASCII". The switches mirror the ones in both parsers, so changing
            // a default index here gives the matching name.
            switch (m_LogonFrameType_Index_CustomFrame)
            {
                case 0:
                    m_LogonFrameType_Value_CustomFrame = "ASCII";
                    break;

                case 1:
                    m_LogonFrameType_Value_CustomFrame = "HEX";
                    break;

                case 2:
                    m_LogonFrameType_Value_CustomFrame = "DC";
                    break;


                default:
                    m_LogonFrameType_Value_CustomFrame = "ASCII";
                    break;
            }

            switch (m_LogonReplyFrameType_Index_CustomFrame)
            {
                case 0:
                    m_LogonReplyFrameType_Value_CustomFrame = "ASCII";
                    break;

                case 1:
                    m_LogonReplyFrameType_Value_CustomFrame = "HEX";
                    break;

                case 2:
                    m_LogonReplyFrameType_Value_CustomFrame = "DC";
                    break;


                default:
                    m_LogonReplyFrameType_Value_CustomFrame = "ASCII";
                    break;
            }


            switch (m_HeartBeatFrameType_Index_CustomFrame)
            {
                case 0:
                    m_HeartBeatFrameType_Value_CustomFrame = "ASCII";
                    break;

                case 1:
                    m_HeartBeatFrameType_Value_CustomFrame = "HEX";
                    break;

                case 2:
                    m_HeartBeatFrameType_Value_CustomFrame = "DC";
                    break;


                default:
                    m_HeartBeatFrameType_Value_CustomFrame = "ASCII";
                    break;
            }


            switch (m_HeartBeatReplyFrameType_Index_CustomFrame)
            {
                case 0:
                    m_HeartBeatReplyFrameType_Value_CustomFrame = "ASCII";
                    break;

                case 1:
                    m_HeartBeatReplyFrameType_Value_CustomFrame = "HEX";
                    break;

                case 2:
                    m_HeartBeatReplyFrameType_Value_CustomFrame = "DC";
                    break;


                default:
                    m_HeartBeatReplyFrameType_Value_CustomFrame = "ASCII";
                    break;
            }


            switch (m_ExitFrameType_Index_CustomFrame)
            {
                case 0:
                    m_ExitFrameType_Value_CustomFrame = "ASCII";
                    break;

                case 1:
                    m_ExitFrameType_Value_CustomFrame = "HEX";
                    break;

                case 2:
                    m_ExitFrameType_Value_CustomFrame = "DC";
                    break;


                default:
                    m_ExitFrameType_Value_CustomFrame = "ASCII";
                    break;
            }

            switch (m_ExitReplyFrameType_Index_CustomFrame)
            {
                case 0:
                    m_ExitReplyFrameType_Value_CustomFrame = "ASCII";
                    break;

                case 1:
                    m_ExitReplyFrameType_Value_CustomFrame = "HEX";
                    break;

                case 2:
                    m_ExitReplyFrameType_Value_CustomFrame = "DC";
                    break;


                default:
                    m_ExitReplyFrameType_Value_CustomFrame = "ASCII";
                    break;
            } 
        }

        #region 从收到的数据包解析数据
        /// <summary>
        /// 从收到的数据包解析数据
        /// </summary>
        /// <param name="ReceiveDataItem"></param>
        /// <returns></returns>
        public Boolean LoadDataFromArrayData(Byte[] ReceiveDataItem, ref String MsgStr)
        {
            // The flag starts true and any failure below clears it, so the final return reports
            // whether every step succeeded.
            m_IsNewData = true;
            // MsgStr is cleared so each call reports only its own errors. The record loop appends
            // to it rather than overwriting it.
            MsgStr = "";

            Int32 ArrayIndex = 0;
            // A null array throws NullReferenceException here, outside any try block, so the
            // caller sees the exception instead of a false return.
            Int32 Length = ReceiveDataItem.Length;

            // Parsing reads from a private copy, so the caller's array is left untouched and later
            // changes to it do not affect the parse.
            Byte[] CopyData = new Byte[Length];

            Array.Copy(ReceiveDataItem, 0, CopyData, 0, Length);

            // Seven bytes is the minimum needed to read the five header bytes and the two length
            // bytes at indexes 5 and 6 without going out of range.
            if (Length < 7)
            {
                m_IsNewData = false;
                MsgStr = "Data Length <7!" + Environment.NewLine;
                return false;
            }

            // A valid packet starts with AA 55 AA 55 followed by 82, and anything else is
            // rejected. The message prints those five bytes in decimal, so AA 55 appears as "170
            // 85".
            if (CopyData[0] == 0xAA && CopyData[1] == 0x55 && CopyData[2] == 0xAA && CopyData[3] == 0x55 && CopyData[4] == 0x82)
            {
                // Bytes 5 and 6 form a big-endian body length N. The whole array must then be
                // exactly N + 9 bytes: seven header and length bytes, N body bytes and two more
                // bytes at the end. For example, 0x00 0x0C gives N = 12 and requires a 21-byte
                // array.
                Int32 LengthNeed = GetIntValueFrom_uint8_t(CopyData[5], CopyData[6]) + 9;

                //检查长度是否正常 9+length
                if (Length != LengthNeed)
                {
                    m_IsNewData = false;
                    MsgStr = String.Format("Error Data Length :ArrayLength:{0}_Need Length{1}", Length, LengthNeed) + Environment.NewLine;
                    return false;
                }

                // Records begin right after the two length bytes, at index 7.
                ArrayIndex = 7;

                // A pass runs only while at least four bytes remain, enough for one record header.
                // Because the total is N + 9, the last two bytes are never read as a header: at
                // ArrayIndex = Length - 2 the test becomes Length + 1 < Length, which is false.
                while (ArrayIndex + 3 < Length)
                {
                    try
                    {
                        // Each record is two address bytes, then two big-endian length bytes, then
                        // that many value bytes. The cursor moves past the four header bytes
                        // before the value is checked.
                        Byte Address_High = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        Byte Address_Low = CopyData[ArrayIndex];

                        ArrayIndex += 1;
                        Byte DataLength_High = CopyData[ArrayIndex];
                        ArrayIndex += 1;

                        Byte DataLength_Low = CopyData[ArrayIndex];
                        ArrayIndex += 1;

                        // A length field of 0x00 0x03 means three value bytes follow; 0x01 0x00
                        // would mean 256.
                        Int32 DataLength = GetIntValueFrom_uint8_t(DataLength_High, DataLength_Low);


                        // The value is taken only if its last byte, at ArrayIndex + DataLength -
                        // 1, lies inside the array. Otherwise nothing is stored, no message is
                        // written, and the next pass reads a new header that starts right after
                        // this record's four header bytes.
                        if (ArrayIndex + DataLength - 1 < Length)
                        {
                            // A zero length passes the check above and yields an empty array.
                            // LoadParamData then stores 0 for number fields and an empty string
                            // for text fields. The IP converters throw on it, and the catch below
                            // handles that.
                            Byte[] DataArray = new Byte[DataLength];


                            int j = 0;
                            while (j < DataLength)
                            {
                                DataArray[j] = CopyData[ArrayIndex];
                                ArrayIndex += 1;
                                j++;
                            }

                            // LoadParamData decides which field the record sets. Unknown address
                            // pairs are ignored, and a repeated address overwrites the value
                            // stored by the earlier record.
                            LoadParamData(Address_High, Address_Low, DataArray);
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed conversion marks the whole packet as failed but does not stop
                        // the loop. The cursor is already past the bad record, so later records
                        // are still applied, and fields set before and after the failure keep
                        // their new values.
                        m_IsNewData = false;
                        // Messages accumulate, one line per failed record. Each gives the cursor
                        // position just after the failed record's value, followed by the exception
                        // text.
                        MsgStr += String.Format("Convert Error!Error Index:{0}\r\n", ArrayIndex) + ex.Message + Environment.NewLine;
                    }
                }

                // Returns true only when no record failed. A packet whose body holds no records (N
                // = 0, nine bytes in all) skips the loop and returns true.
                return m_IsNewData;
            }
            else
            {
                m_IsNewData = false;
                MsgStr = String.Format("Error Data Head :{0} {1} {2} {3} {4}", CopyData[0], CopyData[1], CopyData[2], CopyData[3], CopyData[4]) + Environment.NewLine;
                return false;
            }
        }

        
        /// <summary>
        /// 从收到的数据包解析数据
        /// </summary>
        /// <param name="ReceiveDataItem"></param>
        /// <returns></returns>
        public Boolean LoadDataFromArrayData_Old(Byte[] ReceiveDataItem, ref String MsgStr)
        {
            // The cursor appears in the catch message, which shows how far parsing got when a read
            // failed.
            UInt16 ArrayIndex = 0;

            Int32 Length = ReceiveDataItem.Length;

            Byte[] CopyData = new Byte[Length];

            Array.Copy(ReceiveDataItem, 0, CopyData, 0, Length);

            // Same minimum-size rule as LoadDataFromArrayData, but the messages in this method
            // carry no trailing newline.
            if (Length < 7)
            {
                m_IsNewData = false;
                MsgStr = "Data Length <7!";
                return false;
            }

            if (CopyData[0] == 0xAA && CopyData[1] == 0x55 && CopyData[2] == 0xAA && CopyData[3] == 0x55 && CopyData[4] == 0x82)
            {
                // The same header and N + 9 length rule as LoadDataFromArrayData applies here,
                // checked before any field is touched.
                Int32 Length2 = GetIntValueFrom_uint8_t(CopyData[5], CopyData[6]);

                //需要数据长度:9+Length2
                Int32 LengthNeed = Length2 + 9;

                //检查长度是否正常 9+length
                if (Length != LengthNeed)
                {
                    m_IsNewData = false;
                    MsgStr = String.Format("Error Data Length :ArrayLength:{0}_Need Length{1}", Length, LengthNeed);
                    return false;
                }

                ArrayIndex = 7;

                // One try block covers the whole fixed sequence. The first read past the end
                // throws IndexOutOfRangeException, the catch reports the cursor, and every field
                // assigned before that point keeps its new value.
                try
                {
                    // Every field takes one record: 2 address bytes (High, Low) that are read but
                    // never checked, then 2 length bytes (B0, B1) combined into DataLength, then
                    // the value. Number fields use a width fixed by this code: 1 byte (B2), or 2
                    // bytes big-endian (B2, B3). Text fields take DataLength bytes.
                    Byte Data65_High = 0;
                    Byte Data65_Low = 0;

                    Byte Data65_B0 = 0;
                    Byte Data65_B1 = 0;
                    Byte Data65_B2 = 0;
                    Byte Data65_B3 = 0;



                    Int32 DataLength = 0;

                    /// <summary>
                    /// 65 串行端口1的波特率
                    /// </summary>

                    Data65_High = CopyData[7];
                    ArrayIndex = 8;
                    Data65_Low = CopyData[8];
                    ArrayIndex = 9;
                    Data65_B0 = CopyData[9];
                    ArrayIndex = 10;
                    Data65_B1 = CopyData[10];
                    ArrayIndex = 11;
                    Data65_B2 = CopyData[11];
                    ArrayIndex = 12;
                    Data65_B3 = CopyData[12];
                    ArrayIndex = 13;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);

                    // The baud record spans bytes 7 to 12, and its two value bytes at 11 and 12
                    // are read big-endian. For example, 0x00 0x0C gives index 12, which
                    // LoadBaudRate turns into "115200".
                    m_BaudRate_Index_SerialPort1 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);
                    m_BaudRate_Value_SerialPort1 = LoadBaudRate(m_BaudRate_Index_SerialPort1);


                    // The first block uses hard-coded offsets. A two-byte-value record takes six
                    // bytes and a one-byte-value record takes five. So the data bit record here
                    // spans 13 to 17 and the next header is at 18.
                    Data65_High = CopyData[13];
                    ArrayIndex = 14;
                    Data65_Low = CopyData[14];
                    ArrayIndex = 15;
                    Data65_B0 = CopyData[15];
                    ArrayIndex = 16;
                    Data65_B1 = CopyData[16];
                    ArrayIndex = 17;
                    Data65_B2 = CopyData[17];
                    ArrayIndex = 18;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_DataBit_SerialPort1 = GetIntValueFrom_uint8_t(Data65_B2);

                    Data65_High = CopyData[18];
                    ArrayIndex = 19;
                    Data65_Low = CopyData[19];
                    ArrayIndex = 20;
                    Data65_B0 = CopyData[20];
                    ArrayIndex = 21;
                    Data65_B1 = CopyData[21];
                    ArrayIndex = 22;
                    Data65_B2 = CopyData[22];
                    ArrayIndex = 23;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // LoadStopBit turns stop bit index 1 into "1.5". An index above 2 shows as
                    // "1", the same as index 0.
                    m_StopBit_Index_SerialPort1 = GetIntValueFrom_uint8_t(Data65_B2);
                    m_StopBit_Value_SerialPort1 = LoadStopBit(m_StopBit_Index_SerialPort1);


                    Data65_High = CopyData[23];
                    ArrayIndex = 24;
                    Data65_Low = CopyData[24];
                    ArrayIndex = 25;
                    Data65_B0 = CopyData[25];
                    ArrayIndex = 26;
                    Data65_B1 = CopyData[26];
                    ArrayIndex = 27;
                    Data65_B2 = CopyData[27];
                    ArrayIndex = 28;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_ParityBit_Index_SerialPort1 = GetIntValueFrom_uint8_t(Data65_B2);
                    m_ParityBit_Value_SerialPort1 = LoadParityBit(m_ParityBit_Index_SerialPort1);

                    Data65_High = CopyData[28];
                    ArrayIndex = 29;
                    Data65_Low = CopyData[29];
                    ArrayIndex = 30;
                    Data65_B0 = CopyData[30];
                    ArrayIndex = 31;
                    Data65_B1 = CopyData[31];
                    ArrayIndex = 32;
                    Data65_B2 = CopyData[32];
                    ArrayIndex = 33;
                    Data65_B3 = CopyData[33];
                    ArrayIndex = 34;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_ScanInterval_SerialPort1 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);


                    Data65_High = CopyData[34];
                    ArrayIndex = 35;
                    Data65_Low = CopyData[35];
                    ArrayIndex = 36;
                    Data65_B0 = CopyData[36];
                    ArrayIndex = 37;
                    Data65_B1 = CopyData[37];
                    ArrayIndex = 38;
                    Data65_B2 = CopyData[38];
                    ArrayIndex = 39;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_PackageReplyOverTime_SerialPort1 = GetIntValueFrom_uint8_t(Data65_B2);

                    Data65_High = CopyData[39];
                    ArrayIndex = 40;
                    Data65_Low = CopyData[40];
                    ArrayIndex = 41;
                    Data65_B0 = CopyData[41];
                    ArrayIndex = 42;
                    Data65_B1 = CopyData[42];
                    ArrayIndex = 43;
                    Data65_B2 = CopyData[43];
                    ArrayIndex = 44;
                    Data65_B3 = CopyData[44];
                    ArrayIndex = 45;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // Frame length bytes 0x04 0x00 decode to 1024. This six-byte record ends at
                    // offset 44, so port 2 begins at 45.
                    m_FrameLength_SerialPort1 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);


                    // Port 2 records repeat port 1's order and widths, from offset 45 through 82.
                    Data65_High = CopyData[45];
                    ArrayIndex = 46;
                    Data65_Low = CopyData[46];
                    ArrayIndex = 47;
                    Data65_B0 = CopyData[47];
                    ArrayIndex = 48;
                    Data65_B1 = CopyData[48];
                    ArrayIndex = 49;
                    Data65_B2 = CopyData[49];
                    ArrayIndex = 50;
                    Data65_B3 = CopyData[50];
                    ArrayIndex = 51;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_BaudRate_Index_SerialPort2 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);
                    m_BaudRate_Value_SerialPort2 = LoadBaudRate(m_BaudRate_Index_SerialPort2);


                    Data65_High = CopyData[51];
                    ArrayIndex = 52;
                    Data65_Low = CopyData[52];
                    ArrayIndex = 53;
                    Data65_B0 = CopyData[53];
                    ArrayIndex = 54;
                    Data65_B1 = CopyData[54];
                    ArrayIndex = 55;
                    Data65_B2 = CopyData[55];
                    ArrayIndex = 56;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_DataBit_SerialPort2 = GetIntValueFrom_uint8_t(Data65_B2);

                    Data65_High = CopyData[56];
                    ArrayIndex = 57;
                    Data65_Low = CopyData[57];
                    ArrayIndex = 58;
                    Data65_B0 = CopyData[58];
                    ArrayIndex = 59;
                    Data65_B1 = CopyData[59];
                    ArrayIndex = 60;
                    Data65_B2 = CopyData[60];
                    ArrayIndex = 61;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_StopBit_Index_SerialPort2 = GetIntValueFrom_uint8_t(Data65_B2);
                    m_StopBit_Value_SerialPort2 = LoadStopBit(m_StopBit_Index_SerialPort2);


                    Data65_High = CopyData[61];
                    ArrayIndex = 62;
                    Data65_Low = CopyData[62];
                    ArrayIndex = 63;
                    Data65_B0 = CopyData[63];
                    ArrayIndex = 64;
                    Data65_B1 = CopyData[64];
                    ArrayIndex = 65;
                    Data65_B2 = CopyData[65];
                    ArrayIndex = 66;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_ParityBit_Index_SerialPort2 = GetIntValueFrom_uint8_t(Data65_B2);
                    m_ParityBit_Value_SerialPort2 = LoadParityBit(m_ParityBit_Index_SerialPort2);


                    Data65_High = CopyData[66];
                    ArrayIndex = 67;
                    Data65_Low = CopyData[67];
                    ArrayIndex = 68;
                    Data65_B0 = CopyData[68];
                    ArrayIndex = 69;
                    Data65_B1 = CopyData[69];
                    ArrayIndex = 70;
                    Data65_B2 = CopyData[70];
                    ArrayIndex = 71;
                    Data65_B3 = CopyData[71];
                    ArrayIndex = 72;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_ScanInterval_SerialPort2 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);


                    Data65_High = CopyData[72];
                    ArrayIndex = 73;
                    Data65_Low = CopyData[73];
                    ArrayIndex = 74;
                    Data65_B0 = CopyData[74];
                    ArrayIndex = 75;
                    Data65_B1 = CopyData[75];
                    ArrayIndex = 76;
                    Data65_B2 = CopyData[76];
                    ArrayIndex = 77;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_PackageReplyOverTime_SerialPort2 = GetIntValueFrom_uint8_t(Data65_B2);


                    Data65_High = CopyData[77];
                    ArrayIndex = 78;
                    Data65_Low = CopyData[78];
                    ArrayIndex = 79;
                    Data65_B0 = CopyData[79];
                    ArrayIndex = 80;
                    Data65_B1 = CopyData[80];
                    ArrayIndex = 81;
                    Data65_B2 = CopyData[81];
                    ArrayIndex = 82;
                    Data65_B3 = CopyData[82];
                    ArrayIndex = 83;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_FrameLength_SerialPort2 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);


                    Data65_High = CopyData[83];
                    ArrayIndex = 84;
                    Data65_Low = CopyData[84];
                    ArrayIndex = 85;
                    Data65_B0 = CopyData[85];
                    ArrayIndex = 86;
                    Data65_B1 = CopyData[86];
                    ArrayIndex = 87;
                    Data65_B2 = CopyData[87];
                    ArrayIndex = 88;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The DTU flags from offset 83 onward are five-byte records (83, 88, 93, 98,
                    // 103). The exception is the activate interval at 108, which takes six bytes.
                    m_ConnectPlatform_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);


                    Data65_High = CopyData[88];
                    ArrayIndex = 89;
                    Data65_Low = CopyData[89];
                    ArrayIndex = 90;
                    Data65_B0 = CopyData[90];
                    ArrayIndex = 91;
                    Data65_B1 = CopyData[91];
                    ArrayIndex = 92;
                    Data65_B2 = CopyData[92];
                    ArrayIndex = 93;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_ConnectType_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);


                    Data65_High = CopyData[93];
                    ArrayIndex = 94;
                    Data65_Low = CopyData[94];
                    ArrayIndex = 95;
                    Data65_B0 = CopyData[95];
                    ArrayIndex = 96;
                    Data65_B1 = CopyData[96];
                    ArrayIndex = 97;
                    Data65_B2 = CopyData[97];
                    ArrayIndex = 98;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_TelephoneActivate_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);


                    Data65_High = CopyData[98];
                    ArrayIndex = 99;
                    Data65_Low = CopyData[99];
                    ArrayIndex = 100;
                    Data65_B0 = CopyData[100];
                    ArrayIndex = 101;
                    Data65_B1 = CopyData[101];
                    ArrayIndex = 102;
                    Data65_B2 = CopyData[102];
                    ArrayIndex = 103;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_SMSActivate_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);



                    Data65_High = CopyData[103];
                    ArrayIndex = 104;
                    Data65_Low = CopyData[104];
                    ArrayIndex = 105;
                    Data65_B0 = CopyData[105];
                    ArrayIndex = 106;
                    Data65_B1 = CopyData[106];
                    ArrayIndex = 107;
                    Data65_B2 = CopyData[107];
                    ArrayIndex = 108;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_LocalDataActivate_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);



                    Data65_High = CopyData[108];
                    ArrayIndex = 109;
                    Data65_Low = CopyData[109];
                    ArrayIndex = 110;
                    Data65_B0 = CopyData[110];
                    ArrayIndex = 111;
                    Data65_B1 = CopyData[111];
                    ArrayIndex = 112;
                    Data65_B2 = CopyData[112];
                    ArrayIndex = 113;
                    Data65_B3 = CopyData[113];
                    ArrayIndex = 114;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_ActivateTimerInterval_DTU = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);


                    Data65_High = CopyData[114];
                    ArrayIndex = 115;
                    Data65_Low = CopyData[115];
                    ArrayIndex = 116;
                    Data65_B0 = CopyData[116];
                    ArrayIndex = 117;
                    Data65_B1 = CopyData[117];
                    ArrayIndex = 118;
                    Data65_B2 = CopyData[118];
                    ArrayIndex = 119;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_OfflineTimerInterval_DTU = GetIntValueFrom_uint8_t(Data65_B2);


                    Data65_High = CopyData[119];
                    ArrayIndex = 120;
                    Data65_Low = CopyData[120];
                    ArrayIndex = 121;
                    Data65_B0 = CopyData[121];
                    ArrayIndex = 122;
                    Data65_B1 = CopyData[122];
                    ArrayIndex = 123;
                    Data65_B2 = CopyData[123];
                    ArrayIndex = 124;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_SeparateFlow_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);

                    Data65_High = CopyData[124];
                    ArrayIndex = 125;
                    Data65_Low = CopyData[125];
                    ArrayIndex = 126;
                    Data65_B0 = CopyData[126];
                    ArrayIndex = 127;
                    Data65_B1 = CopyData[127];
                    ArrayIndex = 128;
                    Data65_B2 = CopyData[128];
                    ArrayIndex = 129;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_LinkType_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);


                    Data65_High = CopyData[129];
                    ArrayIndex = 130;
                    Data65_Low = CopyData[130];
                    ArrayIndex = 131;
                    Data65_B0 = CopyData[131];
                    ArrayIndex = 132;
                    Data65_B1 = CopyData[132];
                    ArrayIndex = 133;
                    Data65_B2 = CopyData[133];
                    ArrayIndex = 134;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // This record ends at offset 133, so the fixed block covers bytes 7 to 133 and
                    // the next header starts at 134.
                    m_DTUConfigModeType_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);


                    // The display strings for the DTU group are set only after all of its records
                    // were read. If a read above threw, the indexes may already hold new values
                    // while these strings keep their old text.
                    switch (m_ConnectPlatform_Index_DTU)
                    {
                        case 0:
                            m_ConnectPlatform_Value_DTU = "No";
                            break;

                        default:
                            m_ConnectPlatform_Value_DTU = "Yes";
                            break;
                    }

                    switch (m_ConnectType_Index_DTU)
                    {
                        case 0:
                            m_ConnectType_Value_DTU = "Persistent Connection";
                            break;

                        default:
                            m_ConnectType_Value_DTU = "Short Connection";
                            break;
                    }

                    switch (m_TelephoneActivate_Index_DTU)
                    {
                        case 0:
                            m_TelephoneActivate_Value_DTU = "Disabled";
                            break;

                        default:
                            m_TelephoneActivate_Value_DTU = "Enabled";
                            break;
                    }

                    switch (m_SMSActivate_Index_DTU)
                    {
                        case 0:
                            m_SMSActivate_Value_DTU = "Disabled";
                            break;

                        default:
                            m_SMSActivate_Value_DTU = "Enabled";
                            break;
                    }

                    switch (m_LocalDataActivate_Index_DTU)
                    {
                        case 0:
                            m_LocalDataActivate_Value_DTU = "Disabled";
                            break;

                        default:
                            m_LocalDataActivate_Value_DTU = "Enabled";
                            break;
                    }

                    switch (m_SeparateFlow_Index_DTU)
                    {
                        case 0:
                            m_SeparateFlow_Value_DTU = "No";
                            break;

                        default:
                            m_SeparateFlow_Value_DTU = "Yes";
                            break;
                    }

                    switch (m_LinkType_Index_DTU)
                    {
                        case 0:
                            m_LinkType_Value_DTU = "GPRS";
                            break;

                        default:
                            m_LinkType_Value_DTU = "SMS";
                            break;
                    }

                    switch (m_DTUConfigModeType_Index_DTU)
                    {
                        case 0:
                            m_DTUConfigModeType_Value_DTU = "Frame";
                            break;

                        default:
                            m_DTUConfigModeType_Value_DTU = "Flow";
                            break;
                    }

                    /// 67 拨号服务器GPRS1的启用自动连接 Start

                    Data65_High = CopyData[134];
                    ArrayIndex = 135;
                    Data65_Low = CopyData[135];
                    ArrayIndex = 136;
                    Data65_B0 = CopyData[136];
                    ArrayIndex = 137;
                    Data65_B1 = CopyData[137];
                    ArrayIndex = 138;
                    Data65_B2 = CopyData[138];
                    ArrayIndex = 139;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The GPRS1 auto-dial record at 134 is the last one read at a fixed offset.
                    // Its one-byte value sits at 138.
                    m_AutoDialled_Index_GPRS1 = GetIntValueFrom_uint8_t(Data65_B2);

                    /// 67 拨号服务器GPRS1的启用自动连接 End

                    /// 67 拨号服务器GPRS1的拨号号码 Start
                    Data65_High = CopyData[139];
                    ArrayIndex = 140;
                    Data65_Low = CopyData[140];
                    ArrayIndex = 141;
                    Data65_B0 = CopyData[141];
                    ArrayIndex = 142;
                    Data65_B1 = CopyData[142];
                    ArrayIndex = 143;

                    // From the dialing number onward, records carry text of varying length, so the
                    // code stops using fixed offsets and moves ArrayIndex past each value instead.
                    // Every later position therefore depends on the lengths of the text fields
                    // before it.
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    // The value bytes are copied into a buffer sized by the record's length field.
                    // A length of 0 gives an empty buffer and an empty string.
                    Byte[] m_DialingNumberByte_1 = new Byte[DataLength];
                    int k = 0;

                    // If the length field claims more bytes than remain, this copy throws inside
                    // the try block and the whole parse stops here with a false return.
                    while (k < DataLength)
                    {
                        m_DialingNumberByte_1[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // With a length field of 0x00 0x05, the number occupies 143 to 147 and the APN
                    // header starts at 148.
                    m_DialingNumber_GPRS1 = GetStringValueFrom_ArrayData(m_DialingNumberByte_1);
                    /// 67 拨号服务器GPRS1的拨号号码 End

                    /// 67 拨号服务器GPRS1的拨号号码 APN Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_APNByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_APNByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The APN follows immediately after the dialing number, so its start depends
                    // on that number's length.
                    m_APN_GPRS1 = GetStringValueFrom_ArrayData(m_APNByte);
                    /// 67 拨号服务器GPRS1的拨号号码 APN End

                    /// 67 拨号服务器GPRS1的拨号用户名 Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_UserNameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_UserNameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_UserName_GPRS1 = GetStringValueFrom_ArrayData(m_UserNameByte);
                    /// 67 拨号服务器GPRS1的拨号用户名 End

                    /// 67 拨号服务器GPRS1的密码 Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_PasswordByte_Gprs1 = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_PasswordByte_Gprs1[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The password is taken as plain ASCII with no further decoding, in the same
                    // way as the user name.
                    m_Password_GPRS1 = GetStringValueFrom_ArrayData(m_PasswordByte_Gprs1);
                    /// 67 拨号服务器GPRS1的密码 End



                    ///7B PPP心跳包时间间隔 Start

                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    // Two-byte PPP heartbeat; bytes 0x00 0x32 give 50, the Reset default.
                    m_PPPHeartBeatInterval_GPRS1 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);


                    ///7B PPP心跳包时间间隔 End

                    ///7C 重拨间隔 Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    // Two-byte redial interval; bytes 0x00 0x00 give 0, the Reset default.
                    m_ReDialledInterval_GPRS1 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);


                    ///7C 重拨间隔 End

                    ///7D 允许重新拨号的次数 Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    m_ReDialledCount_GPRS1 = GetIntValueFrom_uint8_t(Data65_B2);
                    ///7D 允许重新拨号的次数 End


                    ///7E 拨号服务器GPRS1的网络模式 Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    // The GPRS1 auto-dial display string is set here from the index stored from
                    // offset 138.
                    switch (m_AutoDialled_Index_GPRS1)
                    {
                        case 0:
                            m_AutoDialled_Value_GPRS1 = "No";
                            break;

                        default:
                            m_AutoDialled_Value_GPRS1 = "Yes";
                            break;
                    }

                    ///7E 拨号服务器GPRS1的网络模式 End

                    /// 67 拨号服务器GPRS2的启用自动连接 Start

                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // GPRS2 records repeat the GPRS1 sequence: auto-dial, dialing number, APN,
                    // user name, password, heartbeat, redial interval, redial count and one more
                    // one-byte record. This one-byte auto-dial index gets its display string after
                    // the last of them.
                    m_AutoDialled_Index_GPRS2 = GetIntValueFrom_uint8_t(Data65_B2);

                    /// 67 拨号服务器GPRS2的启用自动连接 End

                    /// 67 拨号服务器GPRS2的拨号号码 Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    Byte[] m_DialingNumberByte_2 = new Byte[DataLength];

                    k = 0;
                    while (k < DataLength)
                    {
                        m_DialingNumberByte_2[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_DialingNumber_GPRS2 = GetStringValueFrom_ArrayData(m_DialingNumberByte_2);
                    /// 67 拨号服务器GPRS2的拨号号码 End


                    /// 67 拨号服务器GPRS2的拨号号码 APN Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_APNByte_2 = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_APNByte_2[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_APN_GPRS2 = GetStringValueFrom_ArrayData(m_APNByte_2);
                    /// 67 拨号服务器GPRS2的拨号号码 APN End

                    /// 67 拨号服务器GPRS2的拨号用户名 Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    Byte[] m_UserNameByte_2 = new Byte[DataLength];

                    k = 0;
                    while (k < DataLength)
                    {
                        m_UserNameByte_2[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_UserName_GPRS2 = GetStringValueFrom_ArrayData(m_UserNameByte_2);
                    /// 67 拨号服务器GPRS2的拨号用户名 End


                    /// 67 拨号服务器GPRS2的密码 Start
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_PasswordByte_Gprs2 = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_PasswordByte_Gprs2[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_Password_GPRS2 = GetStringValueFrom_ArrayData(m_PasswordByte_Gprs2);
                    /// 67 拨号服务器GPRS2的密码 End



                    ///Start PPP心跳包时间间隔
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    m_PPPHeartBeatInterval_GPRS2 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);

                    ///End PPP心跳包时间间隔


                    ///Start 重拨间隔
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    m_ReDialledInterval_GPRS2 = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);


                    ///End 重拨间隔

                    ///Start 允许重新拨号的次数
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    m_ReDialledCount_GPRS2 = GetIntValueFrom_uint8_t(Data65_B2);
                    ///End 允许重新拨号的次数

                    ///Start 拨号服务器GPRS2的网络模式
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    switch (m_AutoDialled_Index_GPRS2)
                    {
                        case 0:
                            m_AutoDialled_Value_GPRS2 = "No";
                            break;

                        default:
                            m_AutoDialled_Value_GPRS2 = "Yes";
                            break;
                    }

                    ///End 拨号服务器GPRS2的网络模式

                    ///Platform 心跳间隔
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    // Two-byte platform heartbeat; bytes 0x00 0x1E give 30, the Reset default. The
                    // SMS center number follows as a text record.
                    m_HeartBeatInterval_Platform = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);

                    ///Platform 短信中心号码
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_SMSCenterNumberByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_SMSCenterNumberByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_SMSCenterNumber_Platform = GetStringValueFrom_ArrayData(m_SMSCenterNumberByte);

                    ///GateWay DTU设备ID
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_DTUDeviceIDByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_DTUDeviceIDByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The gateway device ID is decoded as text, so leading zeros in it are kept.
                    m_DTUDeviceID_GateWay = GetStringValueFrom_ArrayData(m_DTUDeviceIDByte);

                    ///GateWay IP和端口
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_GateWayIPByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_GateWayIPByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The IP-and-port converter needs at least six value bytes, and a shorter
                    // record throws and ends the parse. The port field is written through ref
                    // before the IP string is built.
                    m_GateWayIP_GateWay = GetIPAndPortFrom_ArrayData(m_GateWayIPByte, ref m_GateWayPort_GateWay);

                    ///GateWay 域名
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_DomainNameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_DomainNameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The domain name is decoded as text; a zero-length record clears it to an
                    // empty string.
                    m_DomainName_GateWay = GetStringValueFrom_ArrayData(m_DomainNameByte);

                    ///GateWay 连接类型
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The gateway connect type is one byte. Its display name is chosen only after
                    // the DNS records below have been read.
                    m_ConnectType_Index_GateWay = GetIntValueFrom_uint8_t(Data65_B2);

                    // Three five-byte records follow whose values this method does not store.
                    // Reading them keeps the cursor on the next record boundary, so the resend
                    // count and everything after it are read from the right bytes.
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    ///GateWay 失败重发次数
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // A single byte, so this record can express at most 255 resends.
                    m_ReSendCountOfFailure_GateWay = GetIntValueFrom_uint8_t(Data65_B2);

                    ///GateWay 心跳间隔
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // Two-byte gateway heartbeat; bytes 0x00 0x3C give 60, the Reset default.
                    m_HeartBeatInterval_GateWay = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);

                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    ///GateWay DNS1
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_DNSIP1Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_DNSIP1Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // A DNS value needs at least four bytes. GetIPFrom_ArrayData ignores any bytes
                    // after the fourth.
                    m_DNS_IP1_GateWay = GetIPFrom_ArrayData(m_DNSIP1Byte);

                    ///GateWay DNS2
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_DNSIP2Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_DNSIP2Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The same four-byte rule as DNS1 applies. After this record the gateway group
                    // is complete and its connect type string is refreshed.
                    m_DNS_IP2_GateWay = GetIPFrom_ArrayData(m_DNSIP2Byte);

                    switch (m_ConnectType_Index_GateWay)
                    {
                        case 0:
                            m_ConnectType_Value_GateWay = "TCP";
                            break;

                        case 1:
                            m_ConnectType_Value_GateWay = "UDP";
                            break;

                        case 2:
                            m_ConnectType_Value_GateWay = "WDAP";
                            break;

                        case 3:
                            m_ConnectType_Value_GateWay = "DCUdp";
                            break;

                        case 4:
                            m_ConnectType_Value_GateWay = "DCTcp";
                            break;

                        case 5:
                            m_ConnectType_Value_GateWay = "Modbus-Net-Bridge";
                            break;

                        case 6:
                            m_ConnectType_Value_GateWay = "101-SMS";
                            break;

                        case 8:
                            m_ConnectType_Value_GateWay = "TRNS";
                            break;

                        default:
                            m_ConnectType_Value_GateWay = "TCP";
                            break;
                    }

                    ///Data Center 1 IP和端口
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_UserIP1Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_UserIP1Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The four data center slots follow, each as an IP-and-port record and then a
                    // domain-name record. Here slot 1's port is written through ref into its own
                    // port field.
                    m_UserIP1_DataCenter = GetIPAndPortFrom_ArrayData(m_UserIP1Byte, ref m_UserPort1_DataCenter);

                    ///Data Center 1 域名
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_DomainName1Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_DomainName1Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The domain name is stored as text beside the numeric address. This code
                    // keeps both and does not resolve one into the other.
                    m_DomainName1_DataCenter = GetStringValueFrom_ArrayData(m_DomainName1Byte);

                    ///Data Center 2 IP和端口
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_UserIP2Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_UserIP2Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_UserIP2_DataCenter = GetIPAndPortFrom_ArrayData(m_UserIP2Byte, ref m_UserPort2_DataCenter);

                    ///Data Center 2 域名
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_DomainName2Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_DomainName2Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_DomainName2_DataCenter = GetStringValueFrom_ArrayData(m_DomainName2Byte);

                    ///Data Center 3 IP和端口
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_UserIP3Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_UserIP3Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_UserIP3_DataCenter = GetIPAndPortFrom_ArrayData(m_UserIP3Byte, ref m_UserPort3_DataCenter);

                    ///Data Center 3 域名
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_DomainName3Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_DomainName3Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_DomainName3_DataCenter = GetStringValueFrom_ArrayData(m_DomainName3Byte);

                    ///Data Center 4 IP和端口
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_UserIP4Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_UserIP4Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_UserIP4_DataCenter = GetIPAndPortFrom_ArrayData(m_UserIP4Byte, ref m_UserPort4_DataCenter);

                    ///Data Center 4 域名
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_DomainName4Byte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_DomainName4Byte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_DomainName4_DataCenter = GetStringValueFrom_ArrayData(m_DomainName4Byte);

                    ///MultiConnection 最小重连间隔
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The reconnect interval is two ASCII characters parsed as decimal. Bytes that
                    // do not form a number make Convert.ToInt32 throw FormatException, and the
                    // catch reports it like an out-of-range read.
                    m_ReConnectInterval_Min_MultiConnection = GetIntValueFrom_ASCII(Data65_B2, Data65_B3);

                    ///MultiConnection 最大重连间隔
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // Same two-character ASCII form as the minimum interval, so the largest plain
                    // value it can hold is 99.
                    m_ReConnectInterval_Max_MultiConnection = GetIntValueFrom_ASCII(Data65_B2, Data65_B3);

                    ///Data Center 轮询模式
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The polling mode is one byte, so the index 78 that selects "Concurrency"
                    // arrives as 0x4E.
                    m_PollingMode_Index_DataCenter = GetIntValueFrom_uint8_t(Data65_B2);

                    // A record header with no value bytes follows. Reading it only moves the
                    // cursor forward by four.
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    // The decision uses the one-byte index stored just above from the polling mode
                    // record.
                    if (m_PollingMode_Index_DataCenter == 78)
                    {
                        m_PollingMode_Value_DataCenter = "Concurrency";
                    }
                    else
                    {
                        m_PollingMode_Value_DataCenter = "Polling";
                    }

                    ///Other Config 登录次数
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_LoginCount_OtherConfig = GetIntValueFrom_uint8_t(Data65_B2);

                    ///Other Config Telnet
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_TelnetEnabled_Index_OtherConfig = GetIntValueFrom_uint8_t(Data65_B2);

                    ///Other Config 调试模式
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_IsDebugMode_Index_OtherConfig = GetIntValueFrom_uint8_t(Data65_B2);

                    ///Other Config 低功耗模式
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_LowPowerMode_Index_OtherConfig = GetIntValueFrom_uint8_t(Data65_B2);

                    // The Telnet, debug and low power strings are refreshed together after all
                    // three records have been read.
                    switch (m_TelnetEnabled_Index_OtherConfig)
                    {
                        case 0:
                            m_TelnetEnabled_Value_OtherConfig = "Enabled";
                            break;

                        default:
                            m_TelnetEnabled_Value_OtherConfig = "Disabled";
                            break;
                    }

                    switch (m_IsDebugMode_Index_OtherConfig)
                    {
                        case 0:
                            m_IsDebugMode_Value_OtherConfig = "No";
                            break;

                        case 1:
                            m_IsDebugMode_Value_OtherConfig = "Yes[SerialPort1] ";
                            break;

                        case 2:
                            m_IsDebugMode_Value_OtherConfig = "Yes[SerialPort2] ";
                            break;

                        default:
                            m_IsDebugMode_Value_OtherConfig = "No";
                            break;
                    }

                    switch (m_LowPowerMode_Index_OtherConfig)
                    {
                        case 0:
                            m_LowPowerMode_Value_OtherConfig = "Balanced";
                            break;

                        case 1:
                            m_LowPowerMode_Value_OtherConfig = "LowPower";
                            break;

                        case 8:
                            m_LowPowerMode_Value_OtherConfig = "High Performance";
                            break;

                        default:
                            m_LowPowerMode_Value_OtherConfig = "Balanced";
                            break;
                    }

                    ///Network IP和端口
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_NetworkIPByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_NetworkIPByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // Network IP and port come from one record of at least six bytes, which sets
                    // the port field through ref.
                    m_NetworkIP_Network = GetIPAndPortFrom_ArrayData(m_NetworkIPByte, ref m_NetworkPort_Network);

                    ///Network 心跳间隔
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // Two-byte network heartbeat; bytes 0x00 0x1E give 30, the Reset default.
                    m_HeartBeatInterval_Network = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);

                    // Two four-byte headers without value bytes come next. The code steps over
                    // them so the account records that follow are read from the right place.
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    ///AdminAccount 管理员用户名
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_AdminUserNameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_AdminUserNameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The four account records that start here are text of any length, read as
                    // ASCII, in the order admin name, admin password, user name, user password.
                    m_UserName_Admin_AdminAccount = GetStringValueFrom_ArrayData(m_AdminUserNameByte);

                    ///AdminAccount 管理员密码
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_AdminPasswordByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_AdminPasswordByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_Password_Admin_AdminAccount = GetStringValueFrom_ArrayData(m_AdminPasswordByte);

                    ///AdminAccount 普通用户名
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_UserUserNameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_UserUserNameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_UserName_User_AdminAccount = GetStringValueFrom_ArrayData(m_UserUserNameByte);

                    ///AdminAccount 普通用户密码
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_UserPasswordByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_UserPasswordByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_Password_User_AdminAccount = GetStringValueFrom_ArrayData(m_UserPasswordByte);

                    ///CustomFrame 登录帧类型
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The custom frame records come in pairs, a one-byte type and then a text
                    // frame, in the order logon, logon reply, heartbeat, exit, exit reply and
                    // heartbeat reply. The heartbeat reply pair comes last here, unlike the field
                    // order in the class.
                    m_LogonFrameType_Index_CustomFrame = GetIntValueFrom_uint8_t(Data65_B2);

                    ///CustomFrame 登录帧
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_LogonFrameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_LogonFrameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The frame content is decoded as ASCII, whatever the type value read just
                    // above.
                    m_LogonFrame_CustomFrame = GetStringValueFrom_ArrayData(m_LogonFrameByte);

                    ///CustomFrame 登录应答帧类型
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_LogonReplyFrameType_Index_CustomFrame = GetIntValueFrom_uint8_t(Data65_B2);

                    ///CustomFrame 登录应答帧
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_LogonReplyFrameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_LogonReplyFrameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_LogonReplyFrame_CustomFrame = GetStringValueFrom_ArrayData(m_LogonReplyFrameByte);

                    ///CustomFrame 心跳帧类型
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_HeartBeatFrameType_Index_CustomFrame = GetIntValueFrom_uint8_t(Data65_B2);

                    ///CustomFrame 心跳帧
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_HeartBeatFrameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_HeartBeatFrameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_HeartBeatFrame_CustomFrame = GetStringValueFrom_ArrayData(m_HeartBeatFrameByte);

                    ///CustomFrame 退出帧类型
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_ExitFrameType_Index_CustomFrame = GetIntValueFrom_uint8_t(Data65_B2);

                    ///CustomFrame 退出帧
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_ExitFrameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_ExitFrameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_ExitFrame_CustomFrame = GetStringValueFrom_ArrayData(m_ExitFrameByte);

                    ///CustomFrame 退出应答帧类型
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_ExitReplyFrameType_Index_CustomFrame = GetIntValueFrom_uint8_t(Data65_B2);

                    ///CustomFrame 退出应答帧
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_ExitReplyFrameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_ExitReplyFrameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The exit reply frame comes before the heartbeat reply pair in this sequence,
                    // so moving either pair would shift every later read.
                    m_ExitReplyFrame_CustomFrame = GetStringValueFrom_ArrayData(m_ExitReplyFrameByte);

                    ///CustomFrame 心跳应答帧类型
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_HeartBeatReplyFrameType_Index_CustomFrame = GetIntValueFrom_uint8_t(Data65_B2);

                    ///CustomFrame 心跳应答帧
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_HeartBeatReplyFrameByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_HeartBeatReplyFrameByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    m_HeartBeatReplyFrame_CustomFrame = GetStringValueFrom_ArrayData(m_HeartBeatReplyFrameByte);

                    // The six frame type strings are refreshed together, and only after all twelve
                    // frame records have been read.
                    switch (m_LogonFrameType_Index_CustomFrame)
                    {
                        case 0:
                            m_LogonFrameType_Value_CustomFrame = "ASCII";
                            break;

                        case 1:
                            m_LogonFrameType_Value_CustomFrame = "HEX";
                            break;

                        case 2:
                            m_LogonFrameType_Value_CustomFrame = "DC";
                            break;

                        default:
                            m_LogonFrameType_Value_CustomFrame = "ASCII";
                            break;
                    }

                    switch (m_LogonReplyFrameType_Index_CustomFrame)
                    {
                        case 0:
                            m_LogonReplyFrameType_Value_CustomFrame = "ASCII";
                            break;

                        case 1:
                            m_LogonReplyFrameType_Value_CustomFrame = "HEX";
                            break;

                        case 2:
                            m_LogonReplyFrameType_Value_CustomFrame = "DC";
                            break;

                        default:
                            m_LogonReplyFrameType_Value_CustomFrame = "ASCII";
                            break;
                    }

                    switch (m_HeartBeatFrameType_Index_CustomFrame)
                    {
                        case 0:
                            m_HeartBeatFrameType_Value_CustomFrame = "ASCII";
                            break;

                        case 1:
                            m_HeartBeatFrameType_Value_CustomFrame = "HEX";
                            break;

                        case 2:
                            m_HeartBeatFrameType_Value_CustomFrame = "DC";
                            break;

                        default:
                            m_HeartBeatFrameType_Value_CustomFrame = "ASCII";
                            break;
                    }

                    switch (m_HeartBeatReplyFrameType_Index_CustomFrame)
                    {
                        case 0:
                            m_HeartBeatReplyFrameType_Value_CustomFrame = "ASCII";
                            break;

                        case 1:
                            m_HeartBeatReplyFrameType_Value_CustomFrame = "HEX";
                            break;

                        case 2:
                            m_HeartBeatReplyFrameType_Value_CustomFrame = "DC";
                            break;

                        default:
                            m_HeartBeatReplyFrameType_Value_CustomFrame = "ASCII";
                            break;
                    }

                    switch (m_ExitFrameType_Index_CustomFrame)
                    {
                        case 0:
                            m_ExitFrameType_Value_CustomFrame = "ASCII";
                            break;

                        case 1:
                            m_ExitFrameType_Value_CustomFrame = "HEX";
                            break;

                        case 2:
                            m_ExitFrameType_Value_CustomFrame = "DC";
                            break;

                        default:
                            m_ExitFrameType_Value_CustomFrame = "ASCII";
                            break;
                    }

                    switch (m_ExitReplyFrameType_Index_CustomFrame)
                    {
                        case 0:
                            m_ExitReplyFrameType_Value_CustomFrame = "ASCII";
                            break;

                        case 1:
                            m_ExitReplyFrameType_Value_CustomFrame = "HEX";
                            break;

                        case 2:
                            m_ExitReplyFrameType_Value_CustomFrame = "DC";
                            break;

                        default:
                            m_ExitReplyFrameType_Value_CustomFrame = "ASCII";
                            break;
                    }

                    ///DTU 工作站模式
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The station mode is read after the custom frames, and its display string is
                    // refreshed straight away.
                    m_StationMode_Index_DTU = GetIntValueFrom_uint8_t(Data65_B2);

                    switch (m_StationMode_Index_DTU)
                    {
                        case 0:
                            m_StationMode_Value_DTU = "TCP Server";
                            break;

                        default:
                            m_StationMode_Value_DTU = "Client";
                            break;
                    }

                    ///ICMP 主机IP
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);

                    Byte[] m_HostIPByte = new Byte[DataLength];
                    k = 0;

                    while (k < DataLength)
                    {
                        m_HostIPByte[k] = CopyData[ArrayIndex];
                        ArrayIndex += 1;
                        k++;
                    }

                    // The host IP needs four or more bytes; only the first four are used.
                    m_HostIP_ICMP = GetIPFrom_ArrayData(m_HostIPByte);

                    ///ICMP 丢包次数
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The packet loss count is a single byte, 0 to 255.
                    m_PacketLossCount_ICMP = GetIntValueFrom_uint8_t(Data65_B2);

                    ///ICMP 网络空闲间隔
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B3 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // Two-byte idle interval; bytes 0x00 0x1E give 30, the Reset default.
                    m_NetworkFreeInterval_ICMP = GetIntValueFrom_uint8_t(Data65_B2, Data65_B3);

                    // A five-byte record follows whose value is not stored. Reading it keeps the
                    // next two network mode records aligned.
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    ///GPRS1 网络模式
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    // The network modes for both GPRS links arrive here, near the end of the
                    // sequence, away from the other GPRS records. Index 0 to 3 selects Auto, 2G,
                    // 3G or 4G below.
                    m_NetMode_Index_GPRS1 = GetIntValueFrom_uint8_t(Data65_B2);

                    ///GPRS2 网络模式
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    DataLength = GetIntValueFrom_uint8_t(Data65_B0, Data65_B1);
                    m_NetMode_Index_GPRS2 = GetIntValueFrom_uint8_t(Data65_B2);

                    // Both network mode strings are set together after both records have been
                    // read.
                    switch (m_NetMode_Index_GPRS1)
                    {
                        case 0:
                            m_NetMode_Value_GPRS1 = "Auto";
                            break;

                        case 1:
                            m_NetMode_Value_GPRS1 = "2G";
                            break;

                        case 2:
                            m_NetMode_Value_GPRS1 = "3G";
                            break;

                        case 3:
                            m_NetMode_Value_GPRS1 = "4G";
                            break;

                        default:
                            m_NetMode_Value_GPRS1 = "Auto";
                            break;
                    }

                    switch (m_NetMode_Index_GPRS2)
                    {
                        case 0:
                            m_NetMode_Value_GPRS2 = "Auto";
                            break;

                        case 1:
                            m_NetMode_Value_GPRS2 = "2G";
                            break;

                        case 2:
                            m_NetMode_Value_GPRS2 = "3G";
                            break;

                        case 3:
                            m_NetMode_Value_GPRS2 = "4G";
                            break;

                        default:
                            m_NetMode_Value_GPRS2 = "Auto";
                            break;
                    }

                    // Two more five-byte records end the fixed sequence. Any bytes after them are
                    // not read.
                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;

                    Data65_High = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_Low = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B0 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B1 = CopyData[ArrayIndex];
                    ArrayIndex += 1;
                    Data65_B2 = CopyData[ArrayIndex];
                    ArrayIndex += 1;


                    // Success is reported only when every read in the sequence stayed inside the
                    // array and both ASCII numbers parsed.
                    m_IsNewData = true;
                    MsgStr = "";
                    return true;
                }
                catch (Exception ex)
                {
                    // For a read past the end, the reported index is the offset that could not be
                    // read. For a bad ASCII number, it is the position just after that record.
                    m_IsNewData = false;
                    MsgStr = String.Format("Convert Error!Error Index{0}", ArrayIndex) + ex.Message;
                    return false;
                }
            }
            else
            {
                m_IsNewData = false;
                MsgStr = String.Format("Error Data Head :{0} {1} {2} {3} {4}", CopyData[0], CopyData[1], CopyData[2], CopyData[3], CopyData[4]);
                return false;
            }
        }

        #endregion 

        #region loadparamdata
        /// <summary>
        /// Stores one record's value into the field picked by the two address bytes: the high byte
        /// selects a group and the low byte a field within it. The same low byte means different
        /// fields in different groups; for example, 0x1e is the DTU connect type under 0x00 but the
        /// logon reply frame under 0x81. Pairs not listed leave every field unchanged. Conversion
        /// errors, such as an IP record shorter than six bytes, are thrown to the caller.
        /// </summary>
        public void LoadParamData(Byte Address_High, Byte Address_Low, Byte[] DataArray)
        {
            switch (Address_High)
            {
                case 0x00:
                    switch (Address_Low)
                    {
                        //Serial Port Start
                        case 0x11://波特率
                            // Numeric values go through GetIntValueFrom_ArrayData, which accepts
                            // one to four big-endian bytes. So a one-byte baud record 0x0C and a
                            // two-byte record 0x00 0x0C both give index 12.
                            m_BaudRate_Index_SerialPort1 = GetIntValueFrom_ArrayData(DataArray);
                            m_BaudRate_Value_SerialPort1 = LoadBaudRate(m_BaudRate_Index_SerialPort1);
                            break;

                        // Data bits take the plain number and have no display string to refresh.
                        case 0x12://数据位
                            m_DataBit_SerialPort1 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x13://停止位
                            m_StopBit_Index_SerialPort1 = GetIntValueFrom_ArrayData(DataArray);
                            m_StopBit_Value_SerialPort1 = LoadStopBit(m_StopBit_Index_SerialPort1);
                            break;

                        case 0x14://校验
                            m_ParityBit_Index_SerialPort1 = GetIntValueFrom_ArrayData(DataArray);
                            m_ParityBit_Value_SerialPort1 = LoadParityBit(m_ParityBit_Index_SerialPort1);
                            break;
                        case 0x15://扫描发送间隔
                            m_ScanInterval_SerialPort1 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x17://数据包响应超时
                            m_PackageReplyOverTime_SerialPort1 = GetIntValueFrom_ArrayData(DataArray);
                            break;
                        //Serial Port End

                        case 0x1e:
                            // Index 0 shows "Persistent Connection" and anything else shows "Short
                            // Connection".
                            m_ConnectType_Index_DTU = GetIntValueFrom_ArrayData(DataArray);

                            switch (m_ConnectType_Index_DTU)
                            {
                                case 0:
                                    m_ConnectType_Value_DTU = "Persistent Connection";
                                    break;

                                default:
                                    m_ConnectType_Value_DTU = "Short Connection";
                                    break;
                            }
                            break;

                        case 0x1f:

                            m_SeparateFlow_Index_DTU = GetIntValueFrom_ArrayData(DataArray);

                            switch (m_SeparateFlow_Index_DTU)
                            {
                                case 0:
                                    m_SeparateFlow_Value_DTU = "No";
                                    break;

                                default:
                                    m_SeparateFlow_Value_DTU = "Yes";
                                    break;
                            }
                            break;

                        // The GPRS1 auto-dial setting lives in group 0x00, and its display string
                        // is refreshed as soon as the index changes.
                        case 0x06:
                            m_AutoDialled_Index_GPRS1 = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_AutoDialled_Index_GPRS1)
                            {
                                case 0:
                                    m_AutoDialled_Value_GPRS1 = "No";
                                    break;

                                default:
                                    m_AutoDialled_Value_GPRS1 = "Yes";
                                    break;
                            }
                            break;

                        // GPRS1 text records 0x01 to 0x04 are decoded as ASCII of any length,
                        // including zero.
                        case 0x01:
                            m_DialingNumber_GPRS1 = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x02:
                            m_APN_GPRS1 = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x03:
                            m_UserName_GPRS1 = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x04:
                            m_Password_GPRS1 = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x16:
                            m_HeartBeatInterval_Platform = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x23:
                            m_DTUDeviceID_GateWay = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x19:
                            // The gateway IP and port come from one record, which must be at least
                            // six bytes.
                            m_GateWayIP_GateWay = GetIPAndPortFrom_ArrayData(DataArray, ref m_GateWayPort_GateWay);
                            break;

                        case 0x1a:
                            m_ConnectType_Index_GateWay = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_ConnectType_Index_GateWay)
                            {
                                case 0:
                                    m_ConnectType_Value_GateWay = "TCP";
                                    break;

                                case 1:
                                    m_ConnectType_Value_GateWay = "UDP";
                                    break;

                                case 2:
                                    m_ConnectType_Value_GateWay = "WDAP";
                                    break;

                                case 3:
                                    m_ConnectType_Value_GateWay = "DCUdp";
                                    break;

                                case 4:
                                    m_ConnectType_Value_GateWay = "DCTcp";
                                    break;

                                case 5:
                                    m_ConnectType_Value_GateWay = "Modbus-Net-Bridge";
                                    break;

                                case 6:
                                    m_ConnectType_Value_GateWay = "101-SMS";
                                    break;

                                case 8:
                                    m_ConnectType_Value_GateWay = "TRNS";
                                    break;

                                default:
                                    m_ConnectType_Value_GateWay = "TCP";
                                    break;
                            }
                            break;

                        case 0x18:
                            m_ReSendCountOfFailure_GateWay = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        default:
                            break;
                    }
                    break;
                // Group 0x81 holds serial port 2, port 1's frame length, the DTU link type and
                // config mode, the GPRS1 redial settings, the domain names, Telnet and low power,
                // the accounts, the custom frames, the station mode and the ICMP settings.
                case 0x81:
                    switch (Address_Low)
                    {
                        //Serial Port Start
                        case 0x18://帧长
                            // Port 1's frame length lives in group 0x81 next to the port 2
                            // records, not in group 0x00 with the rest of port 1.
                            m_FrameLength_SerialPort1 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x5c://波特率
                            m_BaudRate_Index_SerialPort2 = GetIntValueFrom_ArrayData(DataArray);
                            m_BaudRate_Value_SerialPort2 = LoadBaudRate(m_BaudRate_Index_SerialPort2);
                            break;

                        case 0x5d://数据位
                            m_DataBit_SerialPort2 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x5e://停止位
                            m_StopBit_Index_SerialPort2 = GetIntValueFrom_ArrayData(DataArray);
                            m_StopBit_Value_SerialPort2 = LoadStopBit(m_StopBit_Index_SerialPort2);
                            break;

                        case 0x5f://校验
                            m_ParityBit_Index_SerialPort2 = GetIntValueFrom_ArrayData(DataArray);
                            m_ParityBit_Value_SerialPort2 = LoadParityBit(m_ParityBit_Index_SerialPort2);
                            break;

                        case 0x60://扫描发送间隔
                            m_ScanInterval_SerialPort2 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x62://数据包响应超时
                            m_PackageReplyOverTime_SerialPort2 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x61: //帧长
                            m_FrameLength_SerialPort2 = GetIntValueFrom_ArrayData(DataArray);
                            break;
                        //Serial Port End

                        case 0x8a:

                            m_LinkType_Index_DTU = GetIntValueFrom_ArrayData(DataArray);

                            switch (m_LinkType_Index_DTU)
                            {
                                case 0:
                                    m_LinkType_Value_DTU = "GPRS";
                                    break;

                                default:
                                    m_LinkType_Value_DTU = "SMS";
                                    break;
                            }
                            break;

                        case 0x8b:
                            m_DTUConfigModeType_Index_DTU = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_DTUConfigModeType_Index_DTU)
                            {
                                case 0:
                                    m_DTUConfigModeType_Value_DTU = "Frame";
                                    break;

                                default:
                                    m_DTUConfigModeType_Value_DTU = "Flow";
                                    break;
                            }
                            break;

                        case 0x16:
                            m_ReDialledInterval_GPRS1 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x17:
                            m_ReDialledCount_GPRS1 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x8D:
                            break;

                        case 0x23:
                            m_DomainName_GateWay = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x24:
                            // Data center domain names 1 to 4 use consecutive low bytes 0x24 to
                            // 0x27, with the gateway domain at 0x23 just before them.
                            m_DomainName1_DataCenter = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x25:
                            m_DomainName2_DataCenter = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x26:
                            m_DomainName3_DataCenter = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x27:
                            m_DomainName4_DataCenter = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x63:
                            m_TelnetEnabled_Index_OtherConfig = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_TelnetEnabled_Index_OtherConfig)
                            {
                                case 0:
                                    m_TelnetEnabled_Value_OtherConfig = "Enabled";
                                    break;

                                default:
                                    m_TelnetEnabled_Value_OtherConfig = "Disabled";
                                    break;
                            }
                            break;

                        case 0x65:
                            m_LowPowerMode_Index_OtherConfig = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_LowPowerMode_Index_OtherConfig)
                            {
                                case 0:
                                    m_LowPowerMode_Value_OtherConfig = "Balanced";
                                    break;

                                case 1:
                                    m_LowPowerMode_Value_OtherConfig = "LowPower";
                                    break;

                                case 8:
                                    m_LowPowerMode_Value_OtherConfig = "High Performance";
                                    break;

                                default:
                                    m_LowPowerMode_Value_OtherConfig = "Balanced";
                                    break;
                            }
                            break;
                        // Network IP and port come from one six-byte record; the port is written
                        // through ref.
                        case 0x0e:
                            m_NetworkIP_Network = GetIPAndPortFrom_ArrayData(DataArray, ref m_NetworkPort_Network);
                            break;

                        case 0x05:
                            m_HeartBeatInterval_Network = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x01:
                            break;

                        case 0x10:
                            // The admin account is at 0x10 and 0x11 and the normal user at 0x13
                            // and 0x14, all decoded as ASCII.
                            m_UserName_Admin_AdminAccount = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x11:
                            m_Password_Admin_AdminAccount = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x13:
                            m_UserName_User_AdminAccount = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x14:
                            m_Password_User_AdminAccount = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        // Frame type records (0x74 to 0x79) and frame content records (0x1d to
                        // 0x22) are separate, so a packet can change a type without its content
                        // and the other way round.
                        case 0x74:
                            m_LogonFrameType_Index_CustomFrame = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_LogonFrameType_Index_CustomFrame)
                            {
                                case 0:
                                    m_LogonFrameType_Value_CustomFrame = "ASCII";
                                    break;

                                case 1:
                                    m_LogonFrameType_Value_CustomFrame = "HEX";
                                    break;

                                case 2:
                                    m_LogonFrameType_Value_CustomFrame = "DC";
                                    break;


                                default:
                                    m_LogonFrameType_Value_CustomFrame = "ASCII";
                                    break;
                            }
                            break;

                        case 0x1d:
                            m_LogonFrame_CustomFrame = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x75:
                            m_LogonReplyFrameType_Index_CustomFrame = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_LogonReplyFrameType_Index_CustomFrame)
                            {
                                case 0:
                                    m_LogonReplyFrameType_Value_CustomFrame = "ASCII";
                                    break;

                                case 1:
                                    m_LogonReplyFrameType_Value_CustomFrame = "HEX";
                                    break;

                                case 2:
                                    m_LogonReplyFrameType_Value_CustomFrame = "DC";
                                    break;


                                default:
                                    m_LogonReplyFrameType_Value_CustomFrame = "ASCII";
                                    break;
                            }
                            break;

                        case 0x1e:
                            m_LogonReplyFrame_CustomFrame = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x78:
                            m_HeartBeatFrameType_Index_CustomFrame = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_HeartBeatFrameType_Index_CustomFrame)
                            {
                                case 0:
                                    m_HeartBeatFrameType_Value_CustomFrame = "ASCII";
                                    break;

                                case 1:
                                    m_HeartBeatFrameType_Value_CustomFrame = "HEX";
                                    break;

                                case 2:
                                    m_HeartBeatFrameType_Value_CustomFrame = "DC";
                                    break;


                                default:
                                    m_HeartBeatFrameType_Value_CustomFrame = "ASCII";
                                    break;
                            }
                            break;

                        case 0x21:
                            m_HeartBeatFrame_CustomFrame = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x76:
                            m_ExitFrameType_Index_CustomFrame = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_ExitFrameType_Index_CustomFrame)
                            {
                                case 0:
                                    m_ExitFrameType_Value_CustomFrame = "ASCII";
                                    break;

                                case 1:
                                    m_ExitFrameType_Value_CustomFrame = "HEX";
                                    break;

                                case 2:
                                    m_ExitFrameType_Value_CustomFrame = "DC";
                                    break;


                                default:
                                    m_ExitFrameType_Value_CustomFrame = "ASCII";
                                    break;
                            }
                            break;

                        case 0x1f:
                            m_ExitFrame_CustomFrame = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x77:
                            m_ExitReplyFrameType_Index_CustomFrame = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_ExitReplyFrameType_Index_CustomFrame)
                            {
                                case 0:
                                    m_ExitReplyFrameType_Value_CustomFrame = "ASCII";
                                    break;

                                case 1:
                                    m_ExitReplyFrameType_Value_CustomFrame = "HEX";
                                    break;

                                case 2:
                                    m_ExitReplyFrameType_Value_CustomFrame = "DC";
                                    break;


                                default:
                                    m_ExitReplyFrameType_Value_CustomFrame = "ASCII";
                                    break;
                            }
                            break;

                        case 0x20:
                            m_ExitReplyFrame_CustomFrame = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x79:
                            m_HeartBeatReplyFrameType_Index_CustomFrame = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_HeartBeatReplyFrameType_Index_CustomFrame)
                            {
                                case 0:
                                    m_HeartBeatReplyFrameType_Value_CustomFrame = "ASCII";
                                    break;

                                case 1:
                                    m_HeartBeatReplyFrameType_Value_CustomFrame = "HEX";
                                    break;

                                case 2:
                                    m_HeartBeatReplyFrameType_Value_CustomFrame = "DC";
                                    break;


                                default:
                                    m_HeartBeatReplyFrameType_Value_CustomFrame = "ASCII";
                                    break;
                            }
                            break;


                        case 0x22:
                            m_HeartBeatReplyFrame_CustomFrame = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x87:
                            m_StationMode_Index_DTU = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_StationMode_Index_DTU)
                            {
                                case 0:
                                    m_StationMode_Value_DTU = "TCP Server";
                                    break;

                                default:
                                    m_StationMode_Value_DTU = "Client";
                                    break;
                            }
                            break;

                        // Under 0x81, low byte 0x19 is the four-byte ICMP host IP. Under 0x00 the
                        // same low byte is the six-byte gateway IP and port.
                        case 0x19:
                            m_HostIP_ICMP = GetIPFrom_ArrayData(DataArray);
                            break;

                        case 0x15:
                            m_PacketLossCount_ICMP = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x1a:
                            m_NetworkFreeInterval_ICMP = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        default:
                            break;
                    }
                    break;
                // Group 0x80 holds the DTU activation flags and timers, the GPRS1 PPP heartbeat,
                // the SMS center, the gateway heartbeat and DNS, the data center addresses, the
                // reconnect and polling settings, the login count and the debug mode.
                case 0x80:
                    switch (Address_Low)
                    {
                        //DTU Config Start

                        case 0x0a:
                            m_ConnectPlatform_Index_DTU = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_ConnectPlatform_Index_DTU)
                            {
                                case 0:
                                    m_ConnectPlatform_Value_DTU = "No";
                                    break;

                                default:
                                    m_ConnectPlatform_Value_DTU = "Yes";
                                    break;
                            }
                            break;

                        case 0x5:
                            m_TelephoneActivate_Index_DTU = GetIntValueFrom_ArrayData(DataArray);

                            switch (m_TelephoneActivate_Index_DTU)
                            {
                                case 0:
                                    m_TelephoneActivate_Value_DTU = "Disabled";
                                    break;

                                default:
                                    m_TelephoneActivate_Value_DTU = "Enabled";
                                    break;
                            }
                            break;

                        case 0x06:
                            m_SMSActivate_Index_DTU = GetIntValueFrom_ArrayData(DataArray);

                            switch (m_SMSActivate_Index_DTU)
                            {
                                case 0:
                                    m_SMSActivate_Value_DTU = "Disabled";
                                    break;

                                default:
                                    m_SMSActivate_Value_DTU = "Enabled";
                                    break;
                            }
                            break;

                        case 0x07:

                            m_LocalDataActivate_Index_DTU = GetIntValueFrom_ArrayData(DataArray);

                            switch (m_LocalDataActivate_Index_DTU)
                            {
                                case 0:
                                    m_LocalDataActivate_Value_DTU = "Disabled";
                                    break;

                                default:
                                    m_LocalDataActivate_Value_DTU = "Enabled";
                                    break;
                            }
                            break;

                        case 0x08:
                            m_ActivateTimerInterval_DTU = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x09:
                            m_OfflineTimerInterval_DTU = GetIntValueFrom_ArrayData(DataArray);
                            break;
                        //DTU Config End

                        case 0x03:
                            // The GPRS1 PPP heartbeat is stored from group 0x80, while the GPRS2
                            // one is at 0xa0/0x06.
                            m_PPPHeartBeatInterval_GPRS1 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x0b:
                            m_SMSCenterNumber_Platform = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x04:
                            m_HeartBeatInterval_GateWay = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x1f:
                            break;

                        case 0x19:
                            // A DNS record needs at least four bytes. A shorter one throws, and
                            // LoadDataFromArrayData catches that and reports the record as failed.
                            m_DNS_IP1_GateWay = GetIPFrom_ArrayData(DataArray);
                            break;

                        case 0x1a:
                            m_DNS_IP2_GateWay = GetIPFrom_ArrayData(DataArray);
                            break;

                        case 0x0d:
                            // The data center IP-and-port records sit at odd low bytes 0x0d, 0x0f,
                            // 0x11 and 0x13, and each needs six bytes.
                            m_UserIP1_DataCenter = GetIPAndPortFrom_ArrayData(DataArray, ref m_UserPort1_DataCenter);
                            break;

                        case 0x0f:
                            m_UserIP2_DataCenter = GetIPAndPortFrom_ArrayData(DataArray, ref m_UserPort2_DataCenter);
                            break;

                        case 0x11:
                            m_UserIP3_DataCenter = GetIPAndPortFrom_ArrayData(DataArray, ref m_UserPort3_DataCenter);
                            break;

                        case 0x13:
                            m_UserIP4_DataCenter = GetIPAndPortFrom_ArrayData(DataArray, ref m_UserPort4_DataCenter);
                            break;

                        case 0x15:
                            // Here the reconnect bounds are parsed as ASCII decimal text of any
                            // length, so bytes spelling "120" give 120. LoadDataFromArrayData_Old
                            // is limited to two characters.
                            m_ReConnectInterval_Min_MultiConnection = GetIntValueFrom_ASCII(DataArray);
                            break;

                        case 0x16:
                            m_ReConnectInterval_Max_MultiConnection = GetIntValueFrom_ASCII(DataArray);
                            break;

                        case 0x17:
                            m_PollingMode_Index_DataCenter = GetIntValueFrom_ArrayData(DataArray);

                            if (m_PollingMode_Index_DataCenter == 78)
                            {
                                m_PollingMode_Value_DataCenter = "Concurrency";
                            }
                            else
                            {
                                m_PollingMode_Value_DataCenter = "Polling";
                            }
                            break;

                        case 0x18:

                            break;

                        case 0x1b:
                            m_LoginCount_OtherConfig = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x1d:

                            m_IsDebugMode_Index_OtherConfig = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_IsDebugMode_Index_OtherConfig)
                            {
                                case 0:
                                    m_IsDebugMode_Value_OtherConfig = "No";
                                    break;

                                case 1:
                                    m_IsDebugMode_Value_OtherConfig = "Yes[SerialPort1] ";
                                    break;

                                case 2:
                                    m_IsDebugMode_Value_OtherConfig = "Yes[SerialPort2] ";
                                    break;

                                default:
                                    m_IsDebugMode_Value_OtherConfig = "No";
                                    break;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                // Group 0xa0 carries the GPRS2 dial-up settings. Its text records sit one low byte
                // above GPRS1's; for example, the dialing number is 0xa0/0x02, against 0x00/0x01
                // for GPRS1.
                case 0xa0:
                    switch (Address_Low)
                    {
                        //GPRS Config Start

                        case 0x00:
                            m_AutoDialled_Index_GPRS2 = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_AutoDialled_Index_GPRS2)
                            {
                                case 0:
                                    m_AutoDialled_Value_GPRS2 = "No";
                                    break;

                                default:
                                    m_AutoDialled_Value_GPRS2 = "Yes";
                                    break;
                            }
                            break;

                        case 0x02:
                            m_DialingNumber_GPRS2 = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x03:
                            m_APN_GPRS2 = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x04:
                            m_UserName_GPRS2 = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x05:
                            m_Password_GPRS2 = GetStringValueFrom_ArrayData(DataArray);
                            break;

                        case 0x06:
                            m_PPPHeartBeatInterval_GPRS2 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x07:
                            m_ReDialledInterval_GPRS2 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x08:
                            m_ReDialledCount_GPRS2 = GetIntValueFrom_ArrayData(DataArray);
                            break;

                        case 0x09:
                            break;

                        case 0x0a:
                            m_NetMode_Index_GPRS2 = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_NetMode_Index_GPRS2)
                            {
                                case 0:
                                    m_NetMode_Value_GPRS2 = "Auto";
                                    break;

                                case 1:
                                    m_NetMode_Value_GPRS2 = "2G";
                                    break;

                                case 2:
                                    m_NetMode_Value_GPRS2 = "3G";
                                    break;

                                case 3:
                                    m_NetMode_Value_GPRS2 = "4G";
                                    break;

                                default:
                                    m_NetMode_Value_GPRS2 = "Auto";
                                    break;
                            }
                            break;
                        //GPRS Config End

                        default:
                            break;
                    }

                    break;

                // Among the listed low bytes of group 0x91, only 0x11 changes a field: the GPRS1
                // network mode.
                case 0x91:
                    switch (Address_Low)
                    {
                        case 0x06:
                        case 0x07:
                        case 0x08:
                        case 0x09:
                            break;

                        case 0x10:
                            break;

                        case 0x11:
                            m_NetMode_Index_GPRS1 = GetIntValueFrom_ArrayData(DataArray);
                            switch (m_NetMode_Index_GPRS1)
                            {
                                case 0:
                                    m_NetMode_Value_GPRS1 = "Auto";
                                    break;

                                case 1:
                                    m_NetMode_Value_GPRS1 = "2G";
                                    break;

                                case 2:
                                    m_NetMode_Value_GPRS1 = "3G";
                                    break;

                                case 3:
                                    m_NetMode_Value_GPRS1 = "4G";
                                    break;

                                default:
                                    m_NetMode_Value_GPRS1 = "Auto";
                                    break;
                            }
                            break;

                        default:
                            break;
                    }
                    break;

                default:
                    break;
            }
        }
        #endregion


        #region 数据类型转换

        //按字节转换
        public int GetIntValueFrom_ArrayData(Byte[] DataArray)
        {
            // Turns one record's value bytes into an int, treating the first byte as the most
            // significant.
            int i;
            int Temp = 0;

            int ArrayLength = DataArray.Length;

            // Only one to four bytes are decoded. An empty array gives 0, and so does any array of
            // five or more bytes, because the loop is skipped in both cases.
            if (ArrayLength < 5)
            {
                i = 0;
                if (0 < ArrayLength)
                {
                    do
                    {
                        // Each step shifts the running total left eight bits and ORs in the next
                        // byte: 0x01 0xC2 0x00 gives 0x01C200 = 115200. Four bytes with the top
                        // bit set come out negative because the result is a 32-bit int; for
                        // example, FF FF FF FF gives -1.
                        Temp = DataArray[i] | (Temp << 8);
                        i++;
                    } while (i < ArrayLength);
                }
            }
            else
            {
                Temp = 0;
            }

            return Temp;
        }

        /// <summary>
        /// Widens one byte to an int from 0 to 255, so one-byte values are read the same way as
        /// two-byte ones.
        /// </summary>
        public int GetIntValueFrom_uint8_t(Byte Data)
        {
            return Data;
        }

        /// <summary>
        /// Joins two bytes, high byte first: 0x13 and 0x89 give 0x1389 = 5001. The result always
        /// lies between 0 and 65535.
        /// </summary>
        public int GetIntValueFrom_uint8_t(Byte DataHigh, Byte DataLow)
        {
            return (DataHigh << 8) | DataLow;
        }

        //ASCII数字转换: "60" (0x36 0x30) 为 60
        public int GetIntValueFrom_ASCII(Byte[] DataArray)
        {
            // Decodes the bytes as ASCII and parses the text as a decimal Int32. Text that is not
            // a valid number throws FormatException, and a number outside the Int32 range throws
            // OverflowException.
            return Convert.ToInt32(GetStringValueFrom_ArrayData(DataArray));
        }

        public int GetIntValueFrom_ASCII(Byte DataHigh, Byte DataLow)
        {
            // Wraps the two bytes in an array, so only one or two characters can be carried and
            // the largest plain value is 99.
            return GetIntValueFrom_ASCII(new Byte[] { DataHigh, DataLow });
        }

        //按ASCII转换字符串
        public String GetStringValueFrom_ArrayData(Byte[] DataArray)
        {
            // Each byte becomes one character. Bytes above 0x7F have no ASCII meaning and are
            // replaced with '?', so such text cannot be recovered from the string.
            return System.Text.Encoding.ASCII.GetString(DataArray);
        }

        //四个字节的IP: a.b.c.d
        public String GetIPFrom_ArrayData(Byte[] DataArray)
        {
            // Formats the first four bytes as decimal numbers joined by dots, so 0xFF prints as
            // 255. Bytes after the fourth are ignored, and fewer than four bytes throw
            // IndexOutOfRangeException.
            return String.Format("{0}.{1}.{2}.{3}", DataArray[0], DataArray[1], DataArray[2], DataArray[3]);
        }

        //四个字节的IP，然后两个字节的端口(高字节在前)
        public String GetIPAndPortFrom_ArrayData(Byte[] DataArray, ref Int32 Port)
        {
            // The port is read from bytes 4 and 5 before the IP is formatted, so a value of six or
            // more bytes sets both. With fewer than six bytes, the read throws before Port is
            // written, and the caller's port field keeps its old value.
            Port = GetIntValueFrom_uint8_t(DataArray[4], DataArray[5]);
            return GetIPFrom_ArrayData(DataArray);
        }


        //波特率 IndexParam-->
        public String LoadBaudRate(Int32 IndexParam)
        {
            // Maps a table position to a baud rate string, from 0 ("100") to 12 ("115200"). Any
            // other index, including negatives, shows "9600", the same as index 6, so an unknown
            // index cannot be told apart from 6 by the string.
            switch (IndexParam)
            {
                case 0:
                    return "100";

                case 1:
                    return "300";

                case 2:
                    return "600";

                case 3:
                    return "1200";

                case 4:
                    return "2400";

                case 5:
                    return "4800";

                case 6:
                    return "9600";

                case 7:
                    return "14400";

                case 8:
                    return "19200";

                case 9:
                    return "38400";

                case 10:
                    return "56000";

                case 11:
                    return "57600";

                case 12:
                    return "115200";

                default:
                    return "9600";
            }
        }

        //停止位
        public String LoadStopBit(Int32 IndexParam)
        {
            // Index 0 and any unknown index both give "1", so the string alone does not show that
            // an index was out of range.
            switch (IndexParam)
            {
                case 0:
                    return "1";

                case 1:
                    return "1.5";

                case 2:
                    return "2";

                default:
                    return "1";
            }
        }

        //校验
        public String LoadParityBit(Int32 IndexParam)
        {
            // Index 0 and any unknown index both give "None", so the string alone does not show
            // that an index was out of range.
            switch (IndexParam)
            {
                case 0:
                    return "None";

                case 1:
                    return "Odd";

                case 2:
                    return "Even";

                default:
                    return "None";
            }
        }



        #endregion

        #region IDisposable

        //实现IDisposable中的Dispose方法
        public void Dispose()
        {
            //必须为true
            Dispose(true);
            //通知垃圾回收机制不再调用终结器（析构器）
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose() calls this with true. Its body is empty, so disposing this class releases
        /// nothing; it matters only to a derived class that overrides it.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
        }
        #endregion
    }
}
