/*
 * Runs a serial link to a device. The port is set up from index-coded settings and opened on a
 * worker thread, which sends a hardware-test or heartbeat command every m_ReadInterval
 * milliseconds until Stop clears m_Started and closes the port. Incoming bytes arrive through
 * DataReceived, or on Mono through a polling thread. DataReceviedHandler_Old2 gathers them in
 * m_ArrayReceiveData, cuts them into frames at each four-byte header and checks each frame's
 * length field. Sent commands and accepted frames go to the owning MainForm through BeginInvoke,
 * and Dispose goes through Stop so the loops end before the timer and port are released.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using DTUConfig;

public partial class SerialThread : IDisposable
{
    /// <summary>
    /// Created disabled and kept disabled by every Change call in this class; its callback
    /// OnTimerDelay has an empty body.
    /// </summary>
    public System.Threading.Timer m_TimerDelay;
    //我的Object主程式
    private Form m_Owner;

    /// <summary>
    /// Milliseconds the write loop waits between periodic commands; Run, Stop and
    /// SetNeedHardwareTest reset it to m_Interval_HardwareTest, so a value from SetParam or
    /// SetReadInterval holds only until one of them runs.
    /// </summary>
    private int m_ReadInterval;

    //硬體測試 間隔 (QC)
    private int m_Interval_HardwareTest = 2000;
    //HeartBeat 間隔
    private int m_Interval_HeartBeat = 10000;

    private SerialPort m_SerialPort;
    private Thread m_ThreadObject;
    /// <summary>
    /// Set only after the port opens and cleared by Stop; the write loop, its wait loop and the
    /// Mono read loop all poll it to know when to end.
    /// </summary>
    private bool m_Started;
    /// <summary>
    /// True while SendCMD writes and pauses, so the write loop skips its periodic command instead
    /// of sending during the 500 ms pause after another command.
    /// </summary>
    private bool m_IsSendCMD;
    /// <summary>
    /// Bytes gathered since the last frame header; it starts empty and is replaced or extended by
    /// DataReceviedHandler_Old2.
    /// </summary>
    private byte[] m_ArrayReceiveData = new byte[0];
    //2010/07
    private bool m_IsNeedHardwareTest;

    #region ========== SerialThread =============

    //Initial this Object
    public SerialThread(Form Owner)
    {
        m_Owner = Owner;

        m_SerialPort = new SerialPort();
        // Gives the driver room for 42000 bytes, so bursts can wait there while the handler sleeps
        // or works.
        m_SerialPort.ReadBufferSize = 42000;
        // DataReceived is raised on a thread other than the UI thread, which is why every result
        // reaches the form through BeginInvoke.
        m_SerialPort.DataReceived += new SerialDataReceivedEventHandler(this.DataReceviedHandler_Old2);

        TimerCallback tc = new TimerCallback(this.OnTimerDelay);
        // A due time of Infinite keeps the timer from firing; the 5000 ms period only counts once
        // a due time is set.
        m_TimerDelay = new System.Threading.Timer(tc, null, Timeout.Infinite, 5000);
        m_Started = false;
        m_IsNeedHardwareTest = true;
    }

    #endregion

    private void ReleaseManagedResources()
    {
        // Stop comes first so the worker loops have ended and the port is closed before the timer
        // and port are disposed.
        Stop();
        m_TimerDelay.Dispose();
        m_SerialPort.Dispose();
    }

    public void SetParam(string PortName, int BaudRate, int ReadInterval, int DataBits, int ParityBitsIndex, int StopBitsIndex)
    {
        m_SerialPort.PortName = PortName;
        m_SerialPort.BaudRate = BaudRate;

        m_ReadInterval = ReadInterval;

        m_SerialPort.DataBits = DataBits;

        // Index 0, 1 or 2 picks None, Odd or Even; any other index leaves the port's current
        // parity in place.
        if (ParityBitsIndex == 0)
        {
            m_SerialPort.Parity = Parity.None;
        }
        else if (ParityBitsIndex == 1)
        {
            m_SerialPort.Parity = Parity.Odd;
        }
        else if (ParityBitsIndex == 2)
        {
            m_SerialPort.Parity = Parity.Even;
        }

        // Index 1 means one and a half stop bits; an index outside 0 to 2 keeps the current
        // setting.
        if (StopBitsIndex == 0)
        {
            m_SerialPort.StopBits = StopBits.One;
        }
        else if (StopBitsIndex == 1)
        {
            m_SerialPort.StopBits = StopBits.OnePointFive;
        }
        else if (StopBitsIndex == 2)
        {
            m_SerialPort.StopBits = StopBits.Two;
        }
    }

    //Set Port Name
    public void SetPortName(string PortName)
    {
        m_SerialPort.PortName = PortName;
    }

    //Set Baud Rate
    public void SetBaudRate(int BaudRate)
    {
        m_SerialPort.BaudRate = BaudRate;
    }

    //Set ReadInterval
    public void SetReadInterval(int ReadInterval)
    {
        m_ReadInterval = ReadInterval;
    }

    public void SetDataBits(int DataBits)
    {
        m_SerialPort.DataBits = DataBits;
    }

    public void SetParityBitsIndex(int ParityBitsIndex)
    {
        if (ParityBitsIndex == 0)
        {
            m_SerialPort.Parity = Parity.None;
        }
        else if (ParityBitsIndex == 1)
        {
            m_SerialPort.Parity = Parity.Odd;
        }
        else if (ParityBitsIndex == 2)
        {
            m_SerialPort.Parity = Parity.Even;
        }
    }

    public void SetStopBitsIndex(int StopBitsIndex)
    {
        if (StopBitsIndex == 0)
        {
            m_SerialPort.StopBits = StopBits.One;
        }
        else if (StopBitsIndex == 1)
        {
            m_SerialPort.StopBits = StopBits.OnePointFive;
        }
        else if (StopBitsIndex == 2)
        {
            m_SerialPort.StopBits = StopBits.Two;
        }
    }


    public void SetNeedHardwareTest(bool NeedHardwareTest)
    {
        // Switches the loop back to hardware-test commands at their 2000 ms interval.
        m_IsNeedHardwareTest = true;
        m_ReadInterval = m_Interval_HardwareTest;
    }

    public bool GetSerialPortState()
    {
        return m_SerialPort.IsOpen;
    }


    #region ========== Run 啟動 與 關閉 =============

    public void Run()
    {
        // Cleared so that a flag still set from an earlier run cannot make the new loop skip its
        // first command.
        m_IsSendCMD = false;


        m_IsNeedHardwareTest = true;
        m_ReadInterval = m_Interval_HardwareTest;

        // The port is opened on this new thread, so Run returns at once and an open failure is
        // shown on the form instead of thrown to the caller.
        m_ThreadObject = new Thread(new ThreadStart(SerialPortWrite));
        m_ThreadObject.Start();
    }

    //The Stop Function
    public void Stop()
    {
        // Only a started run has loops to end; otherwise the port is just closed, which also
        // covers a run whose Open failed.
        if (m_Started == true)
        {
            m_ReadInterval = m_Interval_HardwareTest;

            m_TimerDelay.Change(Timeout.Infinite, 5000);
            // The wait loop sees this within 20 ms, but the write loop may be inside SendCMD's 500
            // ms pause, so the sleep and the bounded Join give it time before the port is closed.
            m_Started = false;
            Thread.Sleep(1000);
            m_ThreadObject.Join(1000);
        }
        SerialPortClose();
    }

    //打開串口，然後定時發送硬體測試或HeartBeat
    private void SerialPortWrite()
    {
        try
        {
            m_SerialPort.Open();
        }
        catch (Exception ex)
        {
            // Returns before m_Started is set, so no loop runs and a later Stop only closes the
            // port.
            MainForm Parent = (MainForm)m_Owner;
            Parent.BeginInvoke(new Action<string>(Parent.ShowError), ex.Message);
            return;
        }
        m_Started = true;

        // Mono never raises DataReceived, so there a second thread looks for received data in its
        // place, also while SendCMD sleeps here.
        if (Type.GetType("Mono.Runtime") != null)
        {
            new Thread(new ThreadStart(SerialPortRead)).Start();
        }
        while (m_Started == true)
        {
            // While another caller is inside SendCMD, this cycle sends nothing and only waits.
            if (m_IsSendCMD == false)
            {
                if (m_IsNeedHardwareTest == true)
                {
                    SendCMD(ReadDataItem.GetCMD_HardwareTest());
                }
                else
                {
                    SendCMD(ReadDataItem.GetCMD_HeartBeat());
                }
            }

            // Waiting in 20 ms steps lets Stop end the loop quickly; with m_ReadInterval at 2000
            // that is 100 steps, and with SendCMD's 500 ms pause one cycle takes about 2500 ms.
            int Waited = 0;
            while ((m_Started == true) && (Waited < m_ReadInterval))
            {
                Thread.Sleep(20);
                Waited += 20;
            }
        }
    }

    private void SerialPortRead()
    {
        while (m_Started == true)
        {
            Thread.Sleep(20);
            if (m_SerialPort.BytesToRead > 0)
            {
                // The handler does not read its event args, so null is passed.
                DataReceviedHandler_Old2(m_SerialPort, null);
            }
        }
    }

    private void SerialPortClose()
    {
        if (m_SerialPort.IsOpen == true)
        {
            m_SerialPort.Close();
        }
    }

    public void SendCMD(byte[] ArrayCMDData)
    {
        m_IsSendCMD = true;
        if (m_SerialPort.IsOpen == true)
        {
            m_SerialPort.Write(ArrayCMDData, 0, ArrayCMDData.Length);
            SendSendDataStr_ToParent(ArrayCMDData);
            // The pause keeps m_IsSendCMD set, so the periodic loop does not send straight after
            // this command.
            Thread.Sleep(500);
        }
        m_IsSendCMD = false;
    }
    #endregion

    #region ========== DataReceviedHandler<- Serial =============
    //不知道到底是什麼資料
    public void DataReceviedHandler_Old2(object sender, SerialDataReceivedEventArgs e)
    {
        // The short pause lets more of a frame reach the driver buffer before it is read.
        Thread.Sleep(10);
        m_TimerDelay.Change(Timeout.Infinite, 5000);
        if (m_SerialPort.IsOpen == true)
        {
            //每次讀的大小不一定
            if (m_SerialPort.BytesToRead >= 4)
            {
                byte[] TargetBytes;
                // Everything pending is read at once and may hold part of a frame, one frame or
                // several; with fewer than four bytes nothing is read, and they wait for a later
                // event or poll.
                byte[] SourceBytes = new byte[m_SerialPort.BytesToRead];
                m_SerialPort.Read(SourceBytes, 0, SourceBytes.Length);

                #region 把shift收到的重抓
                //解決資料夾帶在bit strem中
                if ((SourceBytes[0] == 0x55) && (SourceBytes[1] == 0xAA) && (SourceBytes[2] == 0x55) && (SourceBytes[3] == 0xAA) || (SourceBytes[0] == 0xAA) && (SourceBytes[1] == 0x55) && (SourceBytes[2] == 0xAA) && (SourceBytes[3] == 0x55))
                {
                    // A chunk that starts with either header begins a new frame, so any partial
                    // bytes gathered before are dropped.
                    m_ArrayReceiveData = new byte[SourceBytes.Length];
                    Array.Copy(SourceBytes, 0, m_ArrayReceiveData, 0, m_ArrayReceiveData.Length);
                }
                else
                {
                    // Before the first header m_ArrayReceiveData is empty, so a chunk with no header
                    // is kept alone until a header turns up in it.
                    byte[] ArrayTempData = m_ArrayReceiveData;
                    m_ArrayReceiveData = new byte[ArrayTempData.Length + SourceBytes.Length];
                    Array.Copy(ArrayTempData, 0, m_ArrayReceiveData, 0, ArrayTempData.Length);
                    Array.Copy(SourceBytes, 0, m_ArrayReceiveData, ArrayTempData.Length, SourceBytes.Length);
                }
                #endregion 把shift收到的重抓

                // After a split the rest can hold further whole frames, so each is taken in turn
                // before this event ends.
                bool IsSplit;
                do
                {
                    IsSplit = false;
                    #region 將Data中的packet抓出
                    // Each pass works on a snapshot, because a split replaces m_ArrayReceiveData
                    // with the remainder.
                    byte[] ArrayReceiveDataTemp = m_ArrayReceiveData;
                    TargetBytes = new byte[ArrayReceiveDataTemp.Length];
                    Array.Copy(ArrayReceiveDataTemp, 0, TargetBytes, 0, TargetBytes.Length);

                    if (ArrayReceiveDataTemp.Length >= 8)
                    {
                        // The scan starts at index 4 so the frame's own header is not matched, and
                        // with j = i + 2 the test reads bytes i to i + 3. Example: a second header
                        // at offset 20 gives TargetBytes bytes 0 to 19, and bytes 20 onward are
                        // kept.
                        int i = 4;
                        int j = 6;
                        if (i < ArrayReceiveDataTemp.Length - 3)
                        {
                            do
                            {
                                if ((ArrayReceiveDataTemp[i] == 0x55) && (ArrayReceiveDataTemp[j - 1] == 0xAA) && (ArrayReceiveDataTemp[j] == 0x55) && (ArrayReceiveDataTemp[j + 1] == 0xAA) || (ArrayReceiveDataTemp[i] == 0xaa) && (ArrayReceiveDataTemp[j - 1] == 0x55) && (ArrayReceiveDataTemp[j] == 0xaa) && (ArrayReceiveDataTemp[j + 1] == 0x55))
                                {
                                    // The bytes before the next header form one frame, and the rest,
                                    // from i on, stays in m_ArrayReceiveData for the next pass. If no
                                    // second header is found, TargetBytes keeps the whole buffer.
                                    TargetBytes = new byte[i];
                                    Array.Copy(ArrayReceiveDataTemp, 0, TargetBytes, 0, TargetBytes.Length);

                                    byte[] TempArraySecondData = new byte[ArrayReceiveDataTemp.Length - i];
                                    m_ArrayReceiveData = TempArraySecondData;
                                    Array.Copy(ArrayReceiveDataTemp, i, TempArraySecondData, 0, TempArraySecondData.Length);
                                    IsSplit = true;
                                    break;
                                }
                                i++;
                                j++;
                            } while (i < m_ArrayReceiveData.Length - 3);
                        }
                    }
                    #endregion 將Data中的packet抓出

                    // The big-endian count in bytes 5 and 6 plus 9 must equal the frame length, so
                    // a 51-byte frame needs 0x00 0x2A, which is 42. A frame that fails, such as a
                    // header with only part of its payload, is not reported, and if it was not
                    // split off it stays buffered for the next chunk to extend.
                    if (TargetBytes.Length > 9)
                    {
                        if (TargetBytes.Length == (((TargetBytes[5] << 8) | TargetBytes[6]) + 9))
                        {
                            switch (TargetBytes[0])
                            {
                                case 0x55:
                                    {
                                        if (TargetBytes[1] == 0xAA && TargetBytes[2] == 0x55 && TargetBytes[3] == 0xAA)
                                        {
                                            // Only frames with the 55 AA 55 AA header are
                                            // CRC-checked; a frame that fails the check is dropped
                                            // without any report.
                                            if (ReadDataItem.CheckCRCData(TargetBytes) == true)
                                            {
                                                SendReceviedDataStr_ToParent(TargetBytes);
                                                // A 51-byte frame is decoded into a ReadDataItem;
                                                // any other valid length goes to the form as command
                                                // data marked CRC good.
                                                if (TargetBytes.Length == 51)
                                                {
                                                    ReadDataItem item = ReadDataItem.UpdateData(TargetBytes);
                                                    SendReceviedDataItem_ToParent(item);
                                                }
                                                else
                                                {
                                                    SendReceviedData_CMD_ToParent(TargetBytes, true);
                                                }
                                            }
                                        }
                                    }
                                    break;
                                case 0xAA:
                                    {
                                        if (TargetBytes[1] == 0x55 && TargetBytes[2] == 0xAA && TargetBytes[3] == 0x55)
                                        {
                                            // Frames with the AA 55 AA 55 header are passed on
                                            // without a CRC check and are still flagged CRC good.
                                            SendReceviedDataStr_ToParent(TargetBytes);
                                            SendReceviedData_CMD_ToParent(TargetBytes, true);
                                        }
                                    }
                                    break;
                                default:
                                    {
                                    }
                                    break;
                            }
                        }
                    }
                } while (IsSplit == true);
            }
        }
    }

    //舊的設計有問題
    //從底層阜上來的資料(不知道到底是什麼資料)
    public void DataReceviedHandler_Old(object sender, SerialDataReceivedEventArgs e)
    {
        m_TimerDelay.Change(Timeout.Infinite, 5000);
        if (m_SerialPort.IsOpen == true)
        {
            // Treats everything pending as one message, with no header search or buffering; a CRC
            // failure also empties the driver's input buffer.
            byte[] SourceBytes = new byte[m_SerialPort.BytesToRead];
            m_SerialPort.Read(SourceBytes, 0, SourceBytes.Length);
            SendReceviedDataStr_ToParent(SourceBytes);

            // Only 51-byte messages are parsed, and a null result from UpdateData is not reported.
            if (SourceBytes.Length == 51)
            {
                ReadDataItem item = ReadDataItem.UpdateData(SourceBytes);
                if (item != null)
                {
                    SendReceviedDataItem_ToParent(item);
                }
            }
            else if (ReadDataItem.CheckCRCData(SourceBytes) == true)
            {
                SendReceviedData_CMD_ToParent(SourceBytes, true);
            }
            else
            {
                SendReceviedData_CMD_ToParent(SourceBytes, false);
                m_SerialPort.DiscardInBuffer();
            }
        }
    }
    #endregion

    #region ========== 資料交給主程式 =============
    private void SendSendDataStr_ToParent(byte[] ArrayData)
    {
        // The cast requires the owner to be a MainForm. BeginInvoke queues the call on the form's
        // thread and returns without waiting, so the serial threads never block on the UI.
        MainForm Parent = (MainForm)m_Owner;
        Parent.BeginInvoke(new Action<byte[]>(Parent.ShowSendData), ArrayData);
    }

    private void SendReceviedDataStr_ToParent(byte[] ArrayData)
    {
        MainForm Parent = (MainForm)m_Owner;
        // TargetBytes is a new array on each pass, so later reads do not change the array the form
        // receives.
        Parent.BeginInvoke(new Action<byte[]>(Parent.ShowReceviedData), ArrayData);
    }

    private void SendReceviedDataItem_ToParent(ReadDataItem Item)
    {
        MainForm Parent = (MainForm)m_Owner;
        Parent.BeginInvoke(new Action<ReadDataItem>(Parent.ShowReceviedDataItem), Item);
    }

    private void SendReceviedData_CMD_ToParent(byte[] ArrayData, bool IsCRCOK)
    {
        MainForm Parent = (MainForm)m_Owner;
        Parent.BeginInvoke(new Action<byte[], bool>(Parent.ShowReceviedData_CMD), ArrayData, IsCRCOK);
    }
    #endregion




    /// <summary>
    /// Callback of m_TimerDelay; nothing runs here even if the timer fires.
    /// </summary>
    public void OnTimerDelay(object o)
    {
    }

    // Dispose() calls Dispose(true)
    // 第一個參數disposing為true：當Close()或Dispose()呼叫時
    // 第一個參數disposing為false：由CLR 的 garbage collector 啟動Dispose()，
    //使用者程式不用多想為什麼是false 因為你的程式不會叫用 disposing=false 這個參數。
    // NOTE: Leave out the finalizer altogether if this class doesn't
    // own unmanaged resources itself, but leave the other methods
    // exactly as they are.

    protected virtual void Dispose(bool disposing)
    {
        // Explicit Dispose passes true; with false nothing is released.
        if (disposing)
        {
            // 立即釋放、內部的 managed  的叫用
            ReleaseManagedResources();
        }
    }

    public void Dispose()
    {
        // 自行呼叫指定這個物件已經被釋放掉、請清掉內部的 managed resource
        Dispose(true);
        GC.SuppressFinalize(this);
    }
} 
