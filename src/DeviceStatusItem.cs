/*
 * Holds the most recently decoded status of a device, taken from a 22-byte status packet.
 * LoadDataFromArrayData checks the packet's length and its AA55AA55 header, copies single bytes
 * into the integer fields, and then maps each one to a display string. m_IsNewData tells callers
 * whether the last packet was accepted. Reset restores the defaults, and the constructor runs it,
 * so every string field starts non-null.
 */
using System;

/// <summary>
/// All state is in public mutable fields with no locking, so callers that share an instance across
/// threads must coordinate access themselves.
/// </summary>
public class DeviceStatusItem : IDisposable
{
    //定义状态变量
    public bool m_IsNewData = false;	//是否为新数据

    public int m_CurrentSIM_Int = 0;	//当前所用的SIM卡
    public int m_SIMStatus_Int = 0;	//SIM卡状态
    public int m_ModuleStatus_Int = 0;	//模块状态
    public int m_ModuleTypeContent_Int = 0;	//模块类别标志
    public int m_SignalValue_Int = 0;	//信号强度
    public int m_NetFormat_Int = 0;	//网络制式

    public string m_SIMIP_String;		//SIM卡IP地址
    public int m_GateWayStatus_Int = 1;	//GW服务器连接情况
    public int m_CenterStatus1_Int = 2;	//第1个服务中心连接情况
    public int m_CenterStatus2_Int = 2;	//第2个服务中心连接情况
    public int m_CenterStatus3_Int = 2;	//第3个服务中心连接情况
    public int m_CenterStatus4_Int = 2;	//第4个服务中心连接情况

    //定义字符型变量
    public string m_CurrentSIM_String;	//当前所用的SIM卡
    public string m_SIMStatus_String;	//SIM卡状态
    public string m_ModuleStatus_String;	//模块状态
    public string m_ModuleTypeContent_String;	//模块类别标志
    public string m_SignalValue_String;	//信号强度
    public string m_NetFormat_String;	//网络制式

    public string m_GateWayStatus_String;	//GW服务器连接情况
    public string m_CenterStatus1_String;	//第1个服务中心连接情况
    public string m_CenterStatus2_String;	//第2个服务中心连接情况
    public string m_CenterStatus3_String;	//第3个服务中心连接情况
    public string m_CenterStatus4_String;	//第4个服务中心连接情况

    public DeviceStatusItem()
    {
        // Running Reset here gives the string fields, which have no initializers, their default
        // text before any packet arrives.
        Reset();
    }

    public void Reset()
    {
        //初始化所有状态变量
        m_IsNewData = false;

        m_CurrentSIM_Int = 0;
        m_SIMStatus_Int = 0;
        m_ModuleStatus_Int = 0;
        m_ModuleTypeContent_Int = 0;
        m_SignalValue_Int = 0;
        m_NetFormat_Int = 0;

        // The integer defaults of 1 and 2 match the parser's codes for "Unconnected" and
        // "Disabled", but Reset writes its own default strings rather than deriving them from
        // these codes.
        m_SIMIP_String = "0.0.0.0";
        m_GateWayStatus_Int = 1;
        m_CenterStatus1_Int = 2;
        m_CenterStatus2_Int = 2;
        m_CenterStatus3_Int = 2;
        m_CenterStatus4_Int = 2;

        //初始化所有的字符串
        m_CurrentSIM_String = "sim1";
        m_SIMStatus_String = "正常";
        m_ModuleStatus_String = "正常";
        m_ModuleTypeContent_String = "";
        m_SignalValue_String = "0";
        m_NetFormat_String = "未知";

        m_GateWayStatus_String = "未连接";
        m_CenterStatus1_String = "未启用";
        m_CenterStatus2_String = "未启用";
        m_CenterStatus3_String = "未启用";
        m_CenterStatus4_String = "未启用";
    }

    /// <summary>
    /// Returns true only when the array is exactly 22 bytes long and starts with AA 55 AA 55. A
    /// null array throws at the Length read. Bytes 4 to 6 are never read.
    /// </summary>
    public bool LoadDataFromArrayData(byte[] ReceiveDataItem)
    {
        //根据字节数组载入状态数据
        int DataSize = ReceiveDataItem.Length;
        // The parser reads from a copy, so later changes to the caller's buffer do not affect this
        // call.
        byte[] ReceiveData = new byte[DataSize];
        Array.Copy(ReceiveDataItem, 0, ReceiveData, 0, DataSize);
        if (DataSize == 22) //485状态包长度为22字节，其中状态信息为15字节
        {
            //判断状态包头是否为AA55AA55
            if ((ReceiveData[0] == 0xAA) && (ReceiveData[1] == 0x55) && (ReceiveData[2] == 0xAA) && (ReceiveData[3] == 0x55))
            {
                // Each field comes from one unsigned byte, so every integer field ends up in the
                // range 0 to 255.
                m_CurrentSIM_Int = ReceiveData[7];
                m_SIMStatus_Int = ReceiveData[8];
                m_ModuleStatus_Int = ReceiveData[9];
                m_ModuleTypeContent_Int = ReceiveData[10];
                m_SignalValue_Int = ReceiveData[11];
                m_NetFormat_Int = ReceiveData[12];

                m_SIMIP_String = string.Format("{0}.{1}.{2}.{3}", ReceiveData[13], ReceiveData[14], ReceiveData[15], ReceiveData[16]);
                m_GateWayStatus_Int = ReceiveData[17];
                m_CenterStatus1_Int = ReceiveData[18];
                m_CenterStatus2_Int = ReceiveData[19];
                m_CenterStatus3_Int = ReceiveData[20];
                m_CenterStatus4_Int = ReceiveData[21];

                // Only 0 selects "sim1". Any other value, such as 0x05, gives "sim2".
                if (m_CurrentSIM_Int == 0x00)
                {
                    m_CurrentSIM_String = "sim1";
                }
                else
                {
                    m_CurrentSIM_String = "sim2";
                }

                if (m_SIMStatus_Int == 0x00)
                {
                    m_SIMStatus_String = "OK";
                }
                else
                {
                    m_SIMStatus_String = "Failure";
                }

                if (m_ModuleStatus_Int == 0x00)
                {
                    m_ModuleStatus_String = "OK";
                }
                else
                {
                    m_ModuleStatus_String = "Failure";
                }

                // Zero gives an empty string. Any other value is shown in decimal, so 0x0A becomes
                // "10".
                if (m_ModuleTypeContent_Int == 0x00)
                {
                    m_ModuleTypeContent_String = "";
                }
                else
                {
                    m_ModuleTypeContent_String = string.Format("{0}", m_ModuleTypeContent_Int);
                }

                m_SignalValue_String = string.Format("{0}", m_SignalValue_Int);
                // Only 3 is given a name. Other values are shown in decimal, so 0x01 becomes "1".
                if (m_NetFormat_Int == 0x03)
                {
                    m_NetFormat_String = "Unknow";
                }
                else
                {
                    m_NetFormat_String = string.Format("{0}", m_NetFormat_Int);
                }

                // Code 1 means "Unconnected" and code 2 means "Disabled". Every other value,
                // including 0 and 0xFF, falls to "OK". The four center switches below use the same
                // mapping.
                switch (m_GateWayStatus_Int)
                {
                    case 0x01:
                        m_GateWayStatus_String = "Unconnected";
                        break;
                    case 0x02:
                        m_GateWayStatus_String = "Disabled";
                        break;
                    default:
                        m_GateWayStatus_String = "OK";
                        break;
                }

                switch (m_CenterStatus1_Int)
                {
                    case 0x01:
                        m_CenterStatus1_String = "Unconnected";
                        break;
                    case 0x02:
                        m_CenterStatus1_String = "Disabled";
                        break;
                    default:
                        m_CenterStatus1_String = "OK";
                        break;
                }

                switch (m_CenterStatus2_Int)
                {
                    case 0x01:
                        m_CenterStatus2_String = "Unconnected";
                        break;
                    case 0x02:
                        m_CenterStatus2_String = "Disabled";
                        break;
                    default:
                        m_CenterStatus2_String = "OK";
                        break;
                }

                switch (m_CenterStatus3_Int)
                {
                    case 0x01:
                        m_CenterStatus3_String = "Unconnected";
                        break;
                    case 0x02:
                        m_CenterStatus3_String = "Disabled";
                        break;
                    default:
                        m_CenterStatus3_String = "OK";
                        break;
                }

                switch (m_CenterStatus4_Int)
                {
                    case 0x01:
                        m_CenterStatus4_String = "Unconnected";
                        break;
                    case 0x02:
                        m_CenterStatus4_String = "Disabled";
                        break;
                    default:
                        m_CenterStatus4_String = "OK";
                        break;
                }

                // The flag is set only after every field and string has been updated, so a true
                // value means the whole status reflects this packet.
                m_IsNewData = true;

                return true;
            }
        }
        // A rejected packet clears only the flag. All integer and string fields keep the values
        // from the last accepted packet or from Reset.
        m_IsNewData = false;
        return false;
    }

    /// <summary>
    /// This is the overridable half of the standard dispose pattern. The class itself releases
    /// nothing, whatever bDisposing holds.
    /// </summary>
    protected virtual void Dispose(bool bDisposing)
    {
        if (!bDisposing)
        {
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Calling this after Dispose(true) tells the garbage collector to skip finalizing this
        // object if a derived type declares a finalizer.
        GC.SuppressFinalize(this);
    }

}
