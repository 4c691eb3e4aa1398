/*
 * Builds a WinForms window for configuring a DTU over a PC serial port. A top panel holds rows of
 * controls: one to open the port, one to send fixed commands, and others to write the device's
 * serial, GPRS, station-mode and logon-frame settings. Below it sit tabs for the parsed config,
 * status and data, and a log. Each command and Write button builds a frame with a static
 * ReadDataItem method and hands it to m_SerialThread through SendCMD. Received bytes come back
 * through the public Show methods: they log the bytes as hex and load replies into the long-lived
 * config and status objects. Each tab is then redrawn from the public fields of its object.
 */
using System;
using System.IO.Ports;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace DTUConfig
{
    //主視窗：PC串口、指令、寫入參數、參數/狀態/資料顯示與收發記錄
    public class MainForm : Form
    {
        private SerialThread m_SerialThread;
        /// <summary>
        /// Kept for the life of the form and reused for every reply rather than replaced; before
        /// anything arrives, its tab shows its starting field values (see the end of the
        /// constructor).
        /// </summary>
        private DeviceConfigItem m_DeviceConfigItem = new DeviceConfigItem();
        private DeviceStatusItem m_DeviceStatusItem = new DeviceStatusItem();

        private FlowLayoutPanel m_PanelTop = new FlowLayoutPanel();
        private ComboBox m_ComboPort = new ComboBox();
        private ComboBox m_ComboBaudRate;
        private ComboBox m_ComboDataBits;
        private ComboBox m_ComboParity;
        private ComboBox m_ComboStopBits;
        private Label m_LabelStatus = new Label();

        private ComboBox m_ComboSerialPortIndex;
        private ComboBox m_ComboSerialBaudRate;
        private ComboBox m_ComboSerialDataBits;
        private ComboBox m_ComboSerialParity;
        private ComboBox m_ComboSerialStopBits;

        private ComboBox m_ComboGPRSIndex;
        private TextBox m_TextDialingNumber;
        private TextBox m_TextAPN;
        private TextBox m_TextUserName;
        private TextBox m_TextPassword;

        private ComboBox m_ComboStationMode;

        private ComboBox m_ComboLogonFrameType;
        private TextBox m_TextLogonFrame;

        /// <summary>
        /// NewView is static and touches no instance state, so it can run in field initializers;
        /// the four views exist before the constructor body docks them.
        /// </summary>
        private TextBox m_TextConfig = NewView("m_TextConfig");
        private TextBox m_TextStatus = NewView("m_TextStatus");
        private TextBox m_TextData = NewView("m_TextData");
        private TextBox m_TextLog = NewView("m_TextLog");

        public MainForm()
        {
            Text = "DTU Config";
            Width = 1100;
            Height = 760;
            // Created before any control, so OnClose and the FormClosing handler always have a
            // thread to stop, even if the port was never opened.
            m_SerialThread = new SerialThread(this);

            m_ComboPort.Name = "m_ComboPort";
            // The port list is read once, at construction. This combo keeps the default editable
            // style, unlike those from NewCombo, so a name can also be typed in; the tests type a
            // pty path this way.
            m_ComboPort.Items.AddRange(SerialPort.GetPortNames());
            m_ComboPort.Width = 140;
            // The table has 13 entries, indices 0 to 12, and both baud combos default to index 12,
            // the last one. The PC port parses the chosen text as a number, but the DTU Write
            // sends the selected index, so the combo order must stay the order LoadBaudRate
            // numbers them.
            String[] BaudRates = new String[13];
            for (int i = 0; i < BaudRates.Length; i++)
            {
                BaudRates[i] = m_DeviceConfigItem.LoadBaudRate(i);
            }
            m_ComboBaudRate = NewCombo("m_ComboBaudRate", 12, BaudRates);
            m_ComboDataBits = NewCombo("m_ComboDataBits", 3, "5", "6", "7", "8");
            m_ComboParity = NewCombo("m_ComboParity", 0, "None", "Odd", "Even");
            m_ComboStopBits = NewCombo("m_ComboStopBits", 0, "1", "1.5", "2");
            m_LabelStatus.Name = "m_LabelStatus";
            m_LabelStatus.Dock = DockStyle.Bottom;
            AddGroup("PC Port", NewLabel("Port"), m_ComboPort, NewLabel("Baud"), m_ComboBaudRate, NewLabel("Data bits"), m_ComboDataBits,
                NewLabel("Parity"), m_ComboParity, NewLabel("Stop bits"), m_ComboStopBits,
                NewButton("m_ButtonOpen", "Open", OnOpen), NewButton("m_ButtonClose", "Close", OnClose));

            AddGroup("Commands",
                NewButton("m_ButtonConfigMode", "Config Mode", delegate { SendCMD(ReadDataItem.GetCMD_ConfigMode()); }),
                NewButton("m_ButtonLogOff", "Log Off", delegate { SendCMD(ReadDataItem.GetCMD_LogOff()); }),
                NewButton("m_ButtonReadConfig", "Read Config", delegate { SendCMD(ReadDataItem.GetCMD_ReadConfig()); }),
                NewButton("m_ButtonReadStatus", "Read Status", delegate { SendCMD(ReadDataItem.GetCMD_ReadStatus()); }),
                NewButton("m_ButtonReadVersion", "Read Version", delegate { SendCMD(ReadDataItem.GetCMD_ReadVersion()); }),
                NewButton("m_ButtonReboot", "Reboot", delegate { SendCMD(ReadDataItem.GetCMD_RebootDevice()); }),
                NewButton("m_ButtonFactoryReset", "Factory Reset", delegate { SendCMD(ReadDataItem.GetCMD_RecoveryFactory()); }));

            // Items "1" and "2" sit at indices 0 and 1; the Write handler adds one, so the device
            // gets port number 1 or 2.
            m_ComboSerialPortIndex = NewCombo("m_ComboSerialPortIndex", 0, "1", "2");
            m_ComboSerialBaudRate = NewCombo("m_ComboSerialBaudRate", 12, BaudRates);
            m_ComboSerialDataBits = NewCombo("m_ComboSerialDataBits", 3, "5", "6", "7", "8");
            m_ComboSerialParity = NewCombo("m_ComboSerialParity", 0, "None", "Odd", "Even");
            m_ComboSerialStopBits = NewCombo("m_ComboSerialStopBits", 0, "1", "1.5", "2");
            AddGroup("DTU Serial Port", NewLabel("Port"), m_ComboSerialPortIndex, NewLabel("Baud"), m_ComboSerialBaudRate,
                NewLabel("Data bits"), m_ComboSerialDataBits, NewLabel("Parity"), m_ComboSerialParity, NewLabel("Stop bits"), m_ComboSerialStopBits,
                NewButton("m_ButtonWriteSerialPort", "Write", delegate
                {
                    // The arguments mix forms: a 1-based port number; baud, parity and stop bits
                    // as combo indices; and data bits as the number parsed from the text. For
                    // example, 1200 (index 3), "7", Even and "2" on port 1 send 1, 3, 7, 2, 2. The
                    // parse cannot fail because the list-only combo always holds one of "5" to
                    // "8".
                    SendCMD(ReadDataItem.GetCMD_SetSerialPort(m_ComboSerialPortIndex.SelectedIndex + 1, m_ComboSerialBaudRate.SelectedIndex,
                        Convert.ToInt32(m_ComboSerialDataBits.Text), m_ComboSerialParity.SelectedIndex, m_ComboSerialStopBits.SelectedIndex));
                }));

            m_ComboGPRSIndex = NewCombo("m_ComboGPRSIndex", 0, "1", "2");
            m_TextDialingNumber = NewText("m_TextDialingNumber");
            m_TextAPN = NewText("m_TextAPN");
            m_TextUserName = NewText("m_TextUserName");
            m_TextPassword = NewText("m_TextPassword");
            AddGroup("GPRS", NewLabel("GPRS"), m_ComboGPRSIndex, NewLabel("Dialing number"), m_TextDialingNumber, NewLabel("APN"), m_TextAPN,
                NewLabel("User name"), m_TextUserName, NewLabel("Password"), m_TextPassword,
                NewButton("m_ButtonWriteGPRS", "Write", delegate
                {
                    // Encoding.ASCII turns any non-ASCII character into '?', and an empty box
                    // becomes an empty array.
                    SendCMD(ReadDataItem.GetCMD_SetGPRS(m_ComboGPRSIndex.SelectedIndex + 1, Encoding.ASCII.GetBytes(m_TextDialingNumber.Text),
                        Encoding.ASCII.GetBytes(m_TextAPN.Text), Encoding.ASCII.GetBytes(m_TextUserName.Text), Encoding.ASCII.GetBytes(m_TextPassword.Text)));
                }));

            // Station mode is sent as the index: 0 for TCP Server, 1 for Client.
            m_ComboStationMode = NewCombo("m_ComboStationMode", 0, "TCP Server", "Client");
            m_ComboLogonFrameType = NewCombo("m_ComboLogonFrameType", 0, "ASCII", "HEX", "DC");
            m_TextLogonFrame = NewText("m_TextLogonFrame");
            AddGroup("Station Mode / Logon Frame", NewLabel("Station mode"), m_ComboStationMode,
                NewButton("m_ButtonWriteStationMode", "Write", delegate { SendCMD(ReadDataItem.GetCMD_SetStationMode(m_ComboStationMode.SelectedIndex)); }),
                NewLabel("Logon frame"), m_ComboLogonFrameType, m_TextLogonFrame,
                NewButton("m_ButtonWriteLogonFrame", "Write", delegate
                {
                    // The text is always sent as its ASCII bytes, whichever type is chosen; with
                    // HEX selected, "ABCD1234" goes out as eight bytes, and the read-back test
                    // expects those same eight characters.
                    SendCMD(ReadDataItem.GetCMD_SetLogonFrame(m_ComboLogonFrameType.SelectedIndex, Encoding.ASCII.GetBytes(m_TextLogonFrame.Text)));
                }));

            TabControl Tabs = new TabControl();
            Tabs.Dock = DockStyle.Fill;
            AddTab(Tabs, "Config", m_TextConfig);
            AddTab(Tabs, "Status", m_TextStatus);
            AddTab(Tabs, "Data", m_TextData);
            m_TextLog.Dock = DockStyle.Bottom;
            m_TextLog.Height = 160;

            m_PanelTop.Dock = DockStyle.Top;
            m_PanelTop.FlowDirection = FlowDirection.TopDown;
            // Docking is laid out from the last-added control back to the first. The top panel,
            // status label and log therefore claim their edges first, and Tabs, added first, fills
            // only what is left.
            Controls.Add(Tabs);
            Controls.Add(m_TextLog);
            Controls.Add(m_LabelStatus);
            Controls.Add(m_PanelTop);

            // Fills the three tabs with the default field values, so each tab shows every field
            // name before any reply arrives.
            m_TextConfig.Text = FieldsToText(m_DeviceConfigItem);
            m_TextStatus.Text = FieldsToText(m_DeviceStatusItem);
            m_TextData.Text = FieldsToText(new ReadDataItem());
            // Stops the serial thread whether the window is closed by the user or by a Close call.
            FormClosing += delegate { m_SerialThread.Stop(); };
        }

        /// <summary>
        /// A bad number or an exception from SetParam is reported through ShowError, and the return
        /// skips Run. The label reads "Open" only after SetParam succeeds; an error reported after
        /// Run replaces it through ShowError.
        /// </summary>
        private void OnOpen(object sender, EventArgs e)
        {
            try
            {
                m_SerialThread.SetParam(m_ComboPort.Text, Convert.ToInt32(m_ComboBaudRate.Text), 2000, Convert.ToInt32(m_ComboDataBits.Text),
                    m_ComboParity.SelectedIndex, m_ComboStopBits.SelectedIndex);
            }
            catch (Exception ex)
            {
                ShowError(ex.Message);
                return;
            }
            m_LabelStatus.Text = "Open " + m_ComboPort.Text;
            m_SerialThread.Run();
        }

        private void OnClose(object sender, EventArgs e)
        {
            // The tests show the port can be opened again after this, with fresh records arriving.
            m_SerialThread.Stop();
            m_LabelStatus.Text = "Closed";
        }

        /// <summary>
        /// Every command and Write button reaches the serial thread only through this method.
        /// </summary>
        private void SendCMD(byte[] ArrayCMDData)
        {
            m_SerialThread.SendCMD(ArrayCMDData);
        }

        //以下由SerialThread在視窗執行緒上呼叫
        public void ShowError(String Message)
        {
            // The message goes to both the label and the log, so it stays in the log after the
            // label changes.
            m_LabelStatus.Text = "Error: " + Message;
            AddLog("Error: " + Message);
        }

        public void ShowSendData(byte[] ArrayData)
        {
            // BitConverter.ToString gives "55-AA-55"; replacing the dashes gives "55 AA 55", the
            // form the tests search the log for.
            AddLog("Send: " + BitConverter.ToString(ArrayData).Replace('-', ' '));
        }

        public void ShowReceviedData(byte[] ArrayData)
        {
            AddLog("Receive: " + BitConverter.ToString(ArrayData).Replace('-', ' '));
        }

        public void ShowReceviedDataItem(ReadDataItem Item)
        {
            m_TextData.Text = FieldsToText(Item);
        }

        public void ShowReceviedData_CMD(byte[] ArrayData, bool IsCRCOK)
        {
            // The length check comes first so the five header bytes can be read without going out
            // of range. A frame starting AA 55 AA 55 82 is a config reply; anything else is
            // offered to the status object, which returns false for what it does not accept, and
            // then no tab changes.
            if ((ArrayData.Length > 4) && (ArrayData[0] == 0xAA) && (ArrayData[1] == 0x55) && (ArrayData[2] == 0xAA) && (ArrayData[3] == 0x55) && (ArrayData[4] == 0x82))
            {
                String MsgStr = "";
                // On failure, the message is logged, but the tab is still redrawn: the decode
                // tests show that records read before and after a failing record can still be
                // applied.
                if (m_DeviceConfigItem.LoadDataFromArrayData(ArrayData, ref MsgStr) == false)
                {
                    AddLog("Config: " + MsgStr);
                }
                m_TextConfig.Text = FieldsToText(m_DeviceConfigItem);
            }
            else if (m_DeviceStatusItem.LoadDataFromArrayData(ArrayData) == true)
            {
                m_TextStatus.Text = FieldsToText(m_DeviceStatusItem);
            }
        }

        private void AddLog(String Line)
        {
            m_TextLog.AppendText(Line + Environment.NewLine);
        }

        //每個公開欄位一行: 名稱 = 值
        private static String FieldsToText(Object Item)
        {
            StringBuilder Text = new StringBuilder();
            // Only public instance fields are listed; properties and private fields never appear.
            // A null value prints as "name = ". The tests look for exact lines such as "m_CSQ =
            // 23".
            foreach (FieldInfo Field in Item.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                Text.AppendLine(Field.Name + " = " + Field.GetValue(Item));
            }
            return Text.ToString();
        }

        private void AddGroup(String Title, params Control[] Items)
        {
            FlowLayoutPanel Row = new FlowLayoutPanel();
            // Each row is fixed at 1080 by 32 pixels and does not wrap, so controls past the right
            // edge are cut off rather than moved to a new line.
            Row.Width = 1080;
            Row.Height = 32;
            Row.WrapContents = false;
            Label Caption = NewLabel(Title);
            Caption.Width = 170;
            Caption.AutoSize = false;
            Caption.Font = new System.Drawing.Font(Font, System.Drawing.FontStyle.Bold);
            Row.Controls.Add(Caption);
            Row.Controls.AddRange(Items);
            m_PanelTop.Controls.Add(Row);
            // Allows 40 pixels per row: 32 for the row plus its default 3-pixel margins above and
            // below. With the five groups built in the constructor, the panel is 200 pixels high.
            m_PanelTop.Height = m_PanelTop.Controls.Count * 40;
        }

        private static void AddTab(TabControl Tabs, String Title, Control View)
        {
            TabPage Page = new TabPage(Title);
            View.Dock = DockStyle.Fill;
            Page.Controls.Add(View);
            Tabs.TabPages.Add(Page);
        }

        private static ComboBox NewCombo(String Name, int SelectedIndex, params String[] Items)
        {
            ComboBox Combo = new ComboBox();
            Combo.Name = Name;
            // A list-only combo always shows one of its items, which is what lets the handlers
            // parse its text without checks. A SelectedIndex outside the items throws
            // ArgumentOutOfRangeException here.
            Combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Combo.Width = 90;
            Combo.Items.AddRange(Items);
            Combo.SelectedIndex = SelectedIndex;
            return Combo;
        }

        private static TextBox NewText(String Name)
        {
            TextBox Text = new TextBox();
            Text.Name = Name;
            return Text;
        }

        private static TextBox NewView(String Name)
        {
            TextBox View = NewText(Name);
            View.Multiline = true;
            View.ReadOnly = true;
            View.ScrollBars = ScrollBars.Both;
            View.WordWrap = false;
            return View;
        }

        private static Label NewLabel(String Title)
        {
            Label Caption = new Label();
            Caption.Text = Title;
            Caption.AutoSize = true;
            Caption.Anchor = AnchorStyles.Left;
            return Caption;
        }

        private static Button NewButton(String Name, String Title, EventHandler OnClick)
        {
            Button Item = new Button();
            Item.Name = Name;
            Item.Text = Title;
            Item.AutoSize = true;
            Item.Click += OnClick;
            return Item;
        }
    }
}
