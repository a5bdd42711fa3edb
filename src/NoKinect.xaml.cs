using System.Windows;

namespace KinectTCP
{
    /// <summary>
    /// Interaction logic for NoKinect.xaml: shown by MainWindow when no sensor is attached.
    /// </summary>
    public partial class NoKinect : System.Windows.Window
    {
        public NoKinect()
        {
            InitializeComponent();
        }

        private void button1_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
