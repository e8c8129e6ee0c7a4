/*
 * Windows Forms front end that drives the transmitter through K8074Native. Connect opens the
 * chosen port and keeps the returned id in m_device. Each command handler passes that id, plus the
 * address picked in cbAddress (its index plus 1), to one native call. Load fills the address lists
 * and builds four rows of eight relay buttons, each tagged with its relay number 1–8. It leaves
 * the command controls disabled until a connection succeeds. Momentary buttons resend a command on
 * a timer while held down, and Disconnect or closing the form closes the device.
 */
using System;
using System.Windows.Forms;
using Elnolor.Kits;

namespace K8074.NET
{
    public partial class MainForm : Form
    {
        /// <summary>
        /// Id returned by OpenDevice; 0 means no connection and is restored on Disconnect.
        /// </summary>
        private int m_device;
        /// <summary>
        /// Relay number 1–8 of the momentary button being held, read on each timer tick.
        /// </summary>
        private int m_MomIdx;

        /// <summary>
        /// Filled in MainForm_Load; index i holds the button for relay i+1.
        /// </summary>
        private Button[] btnToggle = new Button[8];
        private Button[] btnSwitchOn = new Button[8];
        private Button[] btnSwitchOff = new Button[8];
        private Button[] btnMomentary = new Button[8];

        public MainForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Connect and Disconnect sit at the same spot (153,18), so only one shows at a time. The
        /// command groups and emergency stop are enabled only while connected, so they cannot be
        /// clicked before a successful open.
        /// </summary>
        void updateConnectionState(bool connected)
        {
            btnConnect.Visible = !connected;
            btnDisconnect.Visible = connected;
            cbPort.Enabled = !connected;
            grpMomentary.Enabled = connected;
            grpToggle.Enabled = connected;
            grpOnOff.Enabled = connected;
            grpAddress.Enabled = connected;
            btnEmergencyStop.Enabled = connected;

        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // The port name is whatever cbPort shows, typed or chosen; on failure the controls
            // stay disabled.
            m_device = K8074Native.OpenDevice(cbPort.Text);
            if (m_device == 0)
                MessageBox.Show("Unable to connect", "Connect", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            else
            {
                updateConnectionState(true);            
            }
        }

        private void btnDisconnect_Click(object sender, EventArgs e)
        {
            K8074Native.CloseDevice(m_device);
            m_device = 0;
            updateConnectionState(false);
        }

        private void btnEmergencyStop_Click(object sender, EventArgs e)
        {
            K8074Native.EmergencyStop(m_device);
        }

        private void MainForm_Load(object sender, EventArgs e)
        {
            // Items are the text "1" to "255", so item index i is address i+1. Handlers rebuild
            // the address as SelectedIndex + 1, e.g. index 4 gives 5, which always fits
            // Convert.ToByte.
            for (int i = 1; i <= 255; ++i)
            {
                cbAddress.Items.Add(i.ToString());
                cbNewAddress.Items.Add(i.ToString());
            }
            cbAddress.SelectedIndex = 0;
            cbNewAddress.SelectedIndex = cbAddress.SelectedIndex;

            // Each button is 25 px square at Left 8 + i*32, e.g. relay 3 (i=2) sits at x=72. The
            // on and off rows share columns at Top 16 and 40.
            for (int i = 0; i < 8; ++i)
            {
                btnSwitchOn[i] = new Button();
                btnSwitchOn[i].Parent = grpOnOff;
                btnSwitchOn[i].Width = 25;
                btnSwitchOn[i].Height = 25;
                btnSwitchOn[i].Left = 8 + i * 32;
                btnSwitchOn[i].Top = 16;
                btnSwitchOn[i].Text = (i + 1).ToString();
                // The Tag holds the relay number as a boxed int, which the click handlers unbox
                // with an int cast.
                btnSwitchOn[i].Tag = i + 1;
                btnSwitchOn[i].Click += new EventHandler(btnSwitchOnClick);
                btnSwitchOff[i] = new Button();
                btnSwitchOff[i].Parent = grpOnOff;
                btnSwitchOff[i].Width = 25;
                btnSwitchOff[i].Height = 25;
                btnSwitchOff[i].Left = 8 + i * 32;
                btnSwitchOff[i].Top = 40;
                btnSwitchOff[i].Text = "0";
                btnSwitchOff[i].Tag = i + 1;
                btnSwitchOff[i].Click += new EventHandler(btnSwitchOffClick);

                btnSwitchOff[i].BringToFront();

                btnToggle[i] = new Button();
                btnToggle[i].Parent = grpToggle;
                btnToggle[i].Width = 25;
                btnToggle[i].Height = 25;
                btnToggle[i].Left = 8 + i * 32;
                btnToggle[i].Top = 16;
                btnToggle[i].Text = (i + 1).ToString();
                btnToggle[i].Tag = i + 1;
                btnToggle[i].Click += new EventHandler(btnToggleClick);


                btnMomentary[i] = new Button();
                btnMomentary[i].Parent = grpMomentary;
                btnMomentary[i].Width = 25;
                btnMomentary[i].Height = 25;
                btnMomentary[i].Left = 8 + i * 32;
                btnMomentary[i].Top = 16;
                btnMomentary[i].Text = (i + 1).ToString();
                btnMomentary[i].Tag = i + 1;
                btnMomentary[i].MouseDown += new MouseEventHandler(btnMomentaryMouseDown);
                btnMomentary[i].MouseUp += new MouseEventHandler(btnMomentaryMouseUp);

            }

            // Start disconnected so that no command can be sent with id 0 from these controls.
            updateConnectionState(false);
        }

        private void btnSetAddress_Click(object sender, EventArgs e)
        {
            // Sends the old and new address from the two lists. Only a nonzero result moves
            // cbAddress to the new address, so later commands target the renamed card.
            if (0 != K8074Native.SetAddress(m_device, Convert.ToByte(cbAddress.SelectedIndex + 1), Convert.ToByte(cbNewAddress.SelectedIndex + 1)))
                cbAddress.SelectedIndex = cbNewAddress.SelectedIndex;
        }

        private void btnSetAll_Click(object sender, EventArgs e)
        {
            // Mask 0xff has all eight bits set, one per relay; CLEAR ALL sends 0x00 instead.
            K8074Native.SendByte(m_device, Convert.ToByte(cbAddress.SelectedIndex + 1), 0xff);
        }

        private void btnClearAll_Click(object sender, EventArgs e)
        {
            K8074Native.SendByte(m_device, Convert.ToByte(cbAddress.SelectedIndex + 1), 0x00);
        }

        private void btnToggleClick(object sender, EventArgs e)
        {
            // The Tag cast yields relay 1–8 for whichever toggle button was clicked.
            K8074Native.ToggleRelay(m_device, Convert.ToByte(cbAddress.SelectedIndex + 1), (int)((Button)sender).Tag);
        }

        private void btnSwitchOnClick(object sender, EventArgs e)
        {
            K8074Native.SetRelay(m_device, Convert.ToByte(cbAddress.SelectedIndex + 1), (int)((Button)sender).Tag);
        }

        private void btnSwitchOffClick(object sender, EventArgs e)
        {
            K8074Native.ClearRelay(m_device, Convert.ToByte(cbAddress.SelectedIndex + 1), (int)((Button)sender).Tag);
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the device when the window closes; m_device is 0 if no connection was made.
            K8074Native.CloseDevice(m_device);
        }

        private void btnShowAddr_Click(object sender, EventArgs e)
        {
            K8074Native.DisplayAddress(m_device);
        }

        private void btnMomentaryMouseDown(object sender, MouseEventArgs e)
        {
            // MouseDown stores the relay and starts the timer, and MouseUp stops it. The command
            // therefore repeats only while the button is held, at the Timer's default 100 ms
            // interval since none is set.
            m_MomIdx = (int)((Button)sender).Tag;
            TimerMom.Enabled = true;
        }

        private void btnMomentaryMouseUp(object sender, MouseEventArgs e)
        {
            TimerMom.Enabled = false;
        }

        private void TimerMom_Tick(object sender, EventArgs e)
        {
            // Command byte 0x50 is sent with parameter 0x30 plus the relay number, e.g. relay 3
            // gives 0x33. The address is read from cbAddress again on every tick.
            K8074Native.SendCommand(m_device, Convert.ToByte(cbAddress.SelectedIndex + 1), 0x50, Convert.ToByte(0x30 + m_MomIdx));
        }

        private void btnReset_Click(object sender, EventArgs e)
        {
            // Asks for confirmation first, since the reset reaches every card in range. On Yes,
            // cbAddress returns to index 0, which is address 1, to match the cards.
            if (DialogResult.Yes == MessageBox.Show("Are you sure? Note that all 8 channel relay cards under power and within range will be reset to address 1", "Reset to addr. 1", MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1))
            {
                K8074Native.ForceAddressReset(m_device);
                cbAddress.SelectedIndex = 0;
            }
        }
    }
}
