namespace KinectTCP
{
    /// <summary>
    /// Interaction logic for Window2.xaml: the display mode "none".
    /// </summary>
    public partial class Window2 : System.Windows.Window
    {
        MainWindow mainWindow;

        public Window2(MainWindow w)
        {
            mainWindow = w;
            InitializeComponent();
        }
    }
}
