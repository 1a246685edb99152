namespace WindowsFormsApplication1
{
    partial class Form1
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
            this.comboBoxPortname = new System.Windows.Forms.ComboBox();
            this.Portname = new System.Windows.Forms.Label();
            this.COMPORT = new System.IO.Ports.SerialPort(this.components);
            this.bt_Daten_Prog = new System.Windows.Forms.Button();
            this.Empfangen = new System.Windows.Forms.Timer(this.components);
            this.tb_empfangen = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // comboBoxPortname
            // 
            this.comboBoxPortname.FormattingEnabled = true;
            this.comboBoxPortname.Location = new System.Drawing.Point(63, 11);
            this.comboBoxPortname.Name = "comboBoxPortname";
            this.comboBoxPortname.Size = new System.Drawing.Size(121, 21);
            this.comboBoxPortname.TabIndex = 0;
            // 
            // Portname
            // 
            this.Portname.AutoSize = true;
            this.Portname.Location = new System.Drawing.Point(4, 14);
            this.Portname.Name = "Portname";
            this.Portname.Size = new System.Drawing.Size(53, 13);
            this.Portname.TabIndex = 1;
            this.Portname.Text = "COM-Port";
            // 
            // COMPORT
            // 
            this.COMPORT.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.COMPORT_DataReceived);
            // 
            // bt_Daten_Prog
            // 
            this.bt_Daten_Prog.Location = new System.Drawing.Point(7, 38);
            this.bt_Daten_Prog.Name = "bt_Daten_Prog";
            this.bt_Daten_Prog.Size = new System.Drawing.Size(177, 30);
            this.bt_Daten_Prog.TabIndex = 2;
            this.bt_Daten_Prog.Text = "Datenmodus";
            this.bt_Daten_Prog.UseVisualStyleBackColor = true;
            this.bt_Daten_Prog.Click += new System.EventHandler(this.bt_Daten_Prog_Click);
            // 
            // Empfangen
            // 
            this.Empfangen.Enabled = true;
            this.Empfangen.Tick += new System.EventHandler(this.Empfangen_Tick);
            // 
            // tb_empfangen
            // 
            this.tb_empfangen.Location = new System.Drawing.Point(9, 74);
            this.tb_empfangen.Name = "tb_empfangen";
            this.tb_empfangen.Size = new System.Drawing.Size(175, 20);
            this.tb_empfangen.TabIndex = 4;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(188, 94);
            this.Controls.Add(this.tb_empfangen);
            this.Controls.Add(this.bt_Daten_Prog);
            this.Controls.Add(this.Portname);
            this.Controls.Add(this.comboBoxPortname);
            this.Name = "Form1";
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox comboBoxPortname;
        private System.Windows.Forms.Label Portname;
        private System.IO.Ports.SerialPort COMPORT;
        private System.Windows.Forms.Button bt_Daten_Prog;
        private System.Windows.Forms.Timer Empfangen;
        private System.Windows.Forms.TextBox tb_empfangen;
    }
}
