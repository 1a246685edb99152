/*
 * Lets the user pick a serial port and switch a device between two modes by sending an 8-byte
 * command at 19200 baud. Switching into data mode reopens the port at 9600 baud, and each incoming
 * line is read on the port's event thread into a shared string. A timer copies that string into
 * the text box on the UI thread. Datenmodus records which command was sent last and so decides the
 * next one.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;



namespace WindowsFormsApplication1
{
    public partial class Form1 : Form
    {

        /// <summary>
        /// True only after the data-mode command was sent and the port was left open at 9600 baud.
        /// </summary>
        bool Datenmodus = false;
        string Einlesen="Noch nichts";
       

        public Form1()
        {
            
            InitializeComponent();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            string[] ports = SerialPort.GetPortNames();//listet die aktuell verfügbaren COM-Ports auf
            foreach (string x in ports)
            {
                comboBoxPortname.Items.Add(x);
                // With no ports found the loop never runs, nothing is selected, and the button
                // handler gets an empty port name.
                comboBoxPortname.SelectedIndex = 0;
            }
            if (COMPORT.IsOpen)
                COMPORT.Close();
        }

        private void bt_Daten_Prog_Click(object sender, EventArgs e)
        {

            if (Datenmodus == true)//Wenn Datenmodus aktiv dann Programmiermodus aktivieren
            {
                // Closes the 9600 baud data session so the port can be reopened at 19200 for the
                // command.
                COMPORT.Close();
                COMPORT.PortName = comboBoxPortname.Text;
                COMPORT.BaudRate = 19200;//Programmierbaudrate
                COMPORT.DataBits = 8;
                COMPORT.StopBits = System.IO.Ports.StopBits.One;
                COMPORT.Parity = System.IO.Ports.Parity.None;
                COMPORT.Open();
                byte[] Data = new byte[8] { 0xE6,0xB5,0xBA,0xB9,0xB2,0xB3,0xA9,0x70 };//Command ausgeben
                COMPORT.Write(Data, 0, Data.Length);
                // The port stays closed afterwards, so nothing is received until data mode is
                // chosen again.
                COMPORT.Close();
                Datenmodus = false;
                bt_Daten_Prog.Text = "Daten-Modus";
                
            }

            else//Wenn Programmiermodus aktiv dann Datenmodus aktivieren
            {
                COMPORT.PortName = comboBoxPortname.Text;
                COMPORT.BaudRate = 19200;//Programmierbaudrate
                COMPORT.DataBits = 8;
                COMPORT.StopBits = System.IO.Ports.StopBits.One;
                COMPORT.Parity = System.IO.Ports.Parity.None;
                COMPORT.Open();
                byte[] Data = new byte[8] { 0xE6, 0xB5, 0xBA, 0xB9, 0xB2, 0xB3, 0xA9, 0x64 };
                COMPORT.Write(Data, 0, Data.Length);
                COMPORT.Close();
                // The command goes out at 19200; receiving then happens at 9600.
                COMPORT.BaudRate = 9600;
                COMPORT.Open();
                Datenmodus = true;
                bt_Daten_Prog.Text = "Programmier-Modus";
                
            }
        }

        private void COMPORT_DataReceived(object sender, SerialDataReceivedEventArgs e)//Empfangen im Datenmodus
        {
            try
            {
                // ReadLine waits until a full line arrives. Any exception, such as the port
                // closing mid-read, is discarded and Einlesen keeps its last value.
                Einlesen = COMPORT.ReadLine();

            }
            catch
            {

            }
        }


        private void Empfangen_Tick(object sender, EventArgs e)
        {
            // Mono never raises DataReceived, so a waiting line is handed on here.
            if (Type.GetType("Mono.Runtime") != null && COMPORT.IsOpen && COMPORT.BytesToRead > 0)
                COMPORT_DataReceived(COMPORT, null);
            // The text box is set here on the UI thread rather than from DataReceived, which runs
            // on another thread.
            tb_empfangen.Text=Einlesen;
        }
    }
}
