namespace K8074.NET
{
    partial class MainForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lblPort = new System.Windows.Forms.Label();
            this.btnConnect = new System.Windows.Forms.Button();
            this.cbPort = new System.Windows.Forms.ComboBox();
            this.btnDisconnect = new System.Windows.Forms.Button();
            this.grpAddress = new System.Windows.Forms.GroupBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnSetAddress = new System.Windows.Forms.Button();
            this.cbNewAddress = new System.Windows.Forms.ComboBox();
            this.btnShowAddr = new System.Windows.Forms.Button();
            this.cbAddress = new System.Windows.Forms.ComboBox();
            this.grpOnOff = new System.Windows.Forms.GroupBox();
            this.btnClearAll = new System.Windows.Forms.Button();
            this.btnSetAll = new System.Windows.Forms.Button();
            this.grpToggle = new System.Windows.Forms.GroupBox();
            this.btnEmergencyStop = new System.Windows.Forms.Button();
            this.grpMomentary = new System.Windows.Forms.GroupBox();
            this.TimerMom = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.grpAddress.SuspendLayout();
            this.grpOnOff.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Location = new System.Drawing.Point(19, 21);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(67, 13);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "Choose port:";
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(153, 18);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(71, 23);
            this.btnConnect.TabIndex = 3;
            this.btnConnect.Text = "Connect";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // cbPort
            // 
            this.cbPort.FormattingEnabled = true;
            this.cbPort.Items.AddRange(new object[] {
            "COM1",
            "COM2",
            "COM3",
            "COM4",
            "COM5",
            "COM6"});
            this.cbPort.Location = new System.Drawing.Point(92, 18);
            this.cbPort.Name = "cbPort";
            this.cbPort.Size = new System.Drawing.Size(55, 21);
            this.cbPort.TabIndex = 4;
            this.cbPort.Text = "COM6";
            // 
            // btnDisconnect
            // 
            this.btnDisconnect.Location = new System.Drawing.Point(153, 18);
            this.btnDisconnect.Name = "btnDisconnect";
            this.btnDisconnect.Size = new System.Drawing.Size(71, 23);
            this.btnDisconnect.TabIndex = 5;
            this.btnDisconnect.Text = "Disconnect";
            this.btnDisconnect.UseVisualStyleBackColor = true;
            this.btnDisconnect.Click += new System.EventHandler(this.btnDisconnect_Click);
            // 
            // grpAddress
            // 
            this.grpAddress.Controls.Add(this.btnReset);
            this.grpAddress.Controls.Add(this.btnSetAddress);
            this.grpAddress.Controls.Add(this.cbNewAddress);
            this.grpAddress.Controls.Add(this.btnShowAddr);
            this.grpAddress.Controls.Add(this.cbAddress);
            this.grpAddress.Location = new System.Drawing.Point(250, 4);
            this.grpAddress.Name = "grpAddress";
            this.grpAddress.Size = new System.Drawing.Size(177, 119);
            this.grpAddress.TabIndex = 7;
            this.grpAddress.TabStop = false;
            this.grpAddress.Text = "Address";
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(14, 72);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(155, 23);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "Reset addr. to 1";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnSetAddress
            // 
            this.btnSetAddress.Location = new System.Drawing.Point(95, 43);
            this.btnSetAddress.Name = "btnSetAddress";
            this.btnSetAddress.Size = new System.Drawing.Size(74, 23);
            this.btnSetAddress.TabIndex = 14;
            this.btnSetAddress.Text = "set addr.";
            this.btnSetAddress.UseVisualStyleBackColor = true;
            this.btnSetAddress.Click += new System.EventHandler(this.btnSetAddress_Click);
            // 
            // cbNewAddress
            // 
            this.cbNewAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbNewAddress.FormattingEnabled = true;
            this.cbNewAddress.Location = new System.Drawing.Point(96, 16);
            this.cbNewAddress.Name = "cbNewAddress";
            this.cbNewAddress.Size = new System.Drawing.Size(73, 21);
            this.cbNewAddress.TabIndex = 13;
            // 
            // btnShowAddr
            // 
            this.btnShowAddr.Location = new System.Drawing.Point(16, 43);
            this.btnShowAddr.Name = "btnShowAddr";
            this.btnShowAddr.Size = new System.Drawing.Size(73, 23);
            this.btnShowAddr.TabIndex = 12;
            this.btnShowAddr.Text = "show addr.";
            this.btnShowAddr.UseVisualStyleBackColor = true;
            this.btnShowAddr.Click += new System.EventHandler(this.btnShowAddr_Click);
            // 
            // cbAddress
            // 
            this.cbAddress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbAddress.FormattingEnabled = true;
            this.cbAddress.Location = new System.Drawing.Point(16, 16);
            this.cbAddress.Name = "cbAddress";
            this.cbAddress.Size = new System.Drawing.Size(73, 21);
            this.cbAddress.TabIndex = 11;
            // 
            // grpOnOff
            // 
            this.grpOnOff.Controls.Add(this.btnClearAll);
            this.grpOnOff.Controls.Add(this.btnSetAll);
            this.grpOnOff.Location = new System.Drawing.Point(24, 129);
            this.grpOnOff.Name = "grpOnOff";
            this.grpOnOff.Size = new System.Drawing.Size(403, 73);
            this.grpOnOff.TabIndex = 8;
            this.grpOnOff.TabStop = false;
            this.grpOnOff.Text = "ON/OFF";
            // 
            // btnClearAll
            // 
            this.btnClearAll.Location = new System.Drawing.Point(320, 40);
            this.btnClearAll.Name = "btnClearAll";
            this.btnClearAll.Size = new System.Drawing.Size(75, 25);
            this.btnClearAll.TabIndex = 8;
            this.btnClearAll.Text = "CLEAR ALL";
            this.btnClearAll.UseVisualStyleBackColor = true;
            this.btnClearAll.Click += new System.EventHandler(this.btnClearAll_Click);
            // 
            // btnSetAll
            // 
            this.btnSetAll.Location = new System.Drawing.Point(320, 16);
            this.btnSetAll.Name = "btnSetAll";
            this.btnSetAll.Size = new System.Drawing.Size(75, 25);
            this.btnSetAll.TabIndex = 7;
            this.btnSetAll.Text = "SET ALL";
            this.btnSetAll.UseVisualStyleBackColor = true;
            this.btnSetAll.Click += new System.EventHandler(this.btnSetAll_Click);
            // 
            // grpToggle
            // 
            this.grpToggle.Location = new System.Drawing.Point(24, 208);
            this.grpToggle.Name = "grpToggle";
            this.grpToggle.Size = new System.Drawing.Size(273, 49);
            this.grpToggle.TabIndex = 10;
            this.grpToggle.TabStop = false;
            this.grpToggle.Text = "Toggle buttons";
            // 
            // btnEmergencyStop
            // 
            this.btnEmergencyStop.Location = new System.Drawing.Point(346, 208);
            this.btnEmergencyStop.Name = "btnEmergencyStop";
            this.btnEmergencyStop.Size = new System.Drawing.Size(73, 105);
            this.btnEmergencyStop.TabIndex = 11;
            this.btnEmergencyStop.Text = "Emergency                                        S  T  O  P";
            this.btnEmergencyStop.UseVisualStyleBackColor = true;
            this.btnEmergencyStop.Click += new System.EventHandler(this.btnEmergencyStop_Click);
            // 
            // grpMomentary
            // 
            this.grpMomentary.Location = new System.Drawing.Point(24, 264);
            this.grpMomentary.Name = "grpMomentary";
            this.grpMomentary.Size = new System.Drawing.Size(273, 49);
            this.grpMomentary.TabIndex = 12;
            this.grpMomentary.TabStop = false;
            this.grpMomentary.Text = "Momentary buttons";
            // 
            // TimerMom
            // 
            this.TimerMom.Tick += new System.EventHandler(this.TimerMom_Tick);
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::K8074.NET.Properties.Resources.Elnolor_projects_logo;
            this.pictureBox1.Location = new System.Drawing.Point(22, 47);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(202, 63);
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(444, 337);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.grpMomentary);
            this.Controls.Add(this.btnEmergencyStop);
            this.Controls.Add(this.grpToggle);
            this.Controls.Add(this.btnConnect);
            this.Controls.Add(this.grpOnOff);
            this.Controls.Add(this.grpAddress);
            this.Controls.Add(this.btnDisconnect);
            this.Controls.Add(this.cbPort);
            this.Controls.Add(this.lblPort);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MainForm";
            this.Text = "K8074  USB to RF remote control transmitter";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MainForm_FormClosed);
            this.Load += new System.EventHandler(this.MainForm_Load);
            this.grpAddress.ResumeLayout(false);
            this.grpOnOff.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
        
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.ComboBox cbPort;
        private System.Windows.Forms.Button btnDisconnect;
        private System.Windows.Forms.GroupBox grpAddress;
        private System.Windows.Forms.Button btnSetAddress;
        private System.Windows.Forms.ComboBox cbNewAddress;
        private System.Windows.Forms.Button btnShowAddr;
        private System.Windows.Forms.ComboBox cbAddress;
        private System.Windows.Forms.GroupBox grpOnOff;
        private System.Windows.Forms.Button btnClearAll;
        private System.Windows.Forms.Button btnSetAll;
        private System.Windows.Forms.GroupBox grpToggle;
        private System.Windows.Forms.Button btnEmergencyStop;
        private System.Windows.Forms.GroupBox grpMomentary;
        private System.Windows.Forms.Timer TimerMom;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Button btnReset;

    }
}
