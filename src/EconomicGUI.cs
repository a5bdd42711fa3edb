using System.Drawing;
using System.Windows.Forms;

namespace KinectTCP
{
    /// <summary>
    /// The economic display: one indicator a stream, whose colour changes with each frame of that
    /// stream, so a user sees which streams arrive without the cost of images.
    /// </summary>
    public partial class EconomicGUI : Form
    {
        MainWindow mainWindow;

        public EconomicGUI(MainWindow w)
        {
            mainWindow = w;
            InitializeComponent();
        }

        /// <summary>
        /// The tags match those passed by MainWindow's frame handlers, and any other tag is
        /// ignored.
        /// </summary>
        public void changeColor(string s)
        {
            if (s.Equals("rgbIn")) toggleColor(labelRGB);
            if (s.Equals("depthIn")) toggleColor(labelDepth);
            if (s.Equals("skeletonIn")) toggleColor(labelSkeleton);
        }

        private void toggleColor(Label label)
        {
            label.BackColor = label.BackColor == Color.LimeGreen ? Color.DarkGreen : Color.LimeGreen;
        }
    }
}
