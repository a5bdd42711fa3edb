using System;
using System.Windows.Forms;

namespace KinectTCP
{
    /// <summary>
    /// The control panel: resolutions, display mode, server address, XYZ options, start and pause.
    /// </summary>
    public partial class InitialGUI : Form
    {
        MainWindow mainWindow;
        string serverLine;

        /// <summary>
        /// The server is started here with the default address, because MainWindow's constructor
        /// calls server.initBuffers() right after building this panel.
        /// </summary>
        public InitialGUI(MainWindow w)
        {
            mainWindow = w;
            InitializeComponent();
            startServer();
        }

        public void checkButton(RadioButton b)
        {
            b.Checked = true;
        }

        // The radio buttons' tags hold the values MainWindow's setters take.
        private void rgbButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked) mainWindow.setRGB(int.Parse((string)b.Tag));
        }

        private void depthButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked) mainWindow.setDepth(int.Parse((string)b.Tag));
        }

        private void displayButton_CheckedChanged(object sender, EventArgs e)
        {
            RadioButton b = (RadioButton)sender;
            if (b.Checked) mainWindow.setGUImode(int.Parse((string)b.Tag));
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            mainWindow.depthXYZIndexEnabled = checkBox1.Checked;
        }

        private void checkBox2_CheckedChanged(object sender, EventArgs e)
        {
            mainWindow.depthXYZFullEnabled = checkBox2.Checked;
        }

        private void button1_Click(object sender, EventArgs e)
        {
            startServer();
        }

        private void startServer()
        {
            mainWindow.endServer();
            string address = textBox2.Text + ":" + textBox3.Text;
            if (mainWindow.startServer(textBox2.Text, textBox3.Text))
            {
                mainWindow.server.initBuffers();
                serverLine = "Server listening on " + address;
            }
            else serverLine = "Server could not start on " + address;
            writeLine(serverLine);
            setKinectRunning(false);
        }

        private void button2_Click(object sender, EventArgs e)
        {
            mainWindow.startKinect();
            mainWindow.startRuntimeGUI();
            setKinectRunning(true);
        }

        private void button3_Click(object sender, EventArgs e)
        {
            mainWindow.pauseKinect();
            setKinectRunning(false);
        }

        // Resolutions, display and server stay fixed while the sensor runs: startKinect sized the
        // server's buffers for them, and the frame handlers write into that server.
        private void setKinectRunning(bool running)
        {
            groupBox1.Enabled = groupBox2.Enabled = groupBox3.Enabled = groupBox4.Enabled = !running;
            button2.Enabled = !running && mainWindow.server != null;
            button3.Enabled = running;
        }

        // MainWindow writes its welcome over textBox1 after the constructor, so the first server
        // line is shown again once the panel is up.
        private void InitialGUI_Shown(object sender, EventArgs e)
        {
            writeLine(serverLine);
        }

        private void writeLine(string s)
        {
            textBox1.AppendText(Environment.NewLine + s);
        }
    }
}
