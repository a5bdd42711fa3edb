/*
 * Shows live Kinect frames in two image controls: MainWindow's color and depth frame handlers call
 * displayGui, and the tag they pass picks which image receives the converted bitmap.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Research.Kinect.Nui;
using Coding4Fun.Kinect.Wpf;
using System.Windows.Media.Animation;

namespace KinectTCP
{
    /// <summary>
    /// Interaction logic for GuiAbundant.xaml
    /// </summary>
    public partial class GuiAbundant : System.Windows.Window
    {
        MainWindow mainWindow;

        public GuiAbundant(MainWindow w)
        {
            mainWindow = w;
            InitializeComponent();
        }

        /// <summary>
        /// Only "rgbIn" and "depthIn" match; any other tag leaves both images unchanged.
        /// </summary>
        public void displayGui(string s, ImageFrameReadyEventArgs e)
        {
            if (s.Equals("rgbIn")) image1.Source = e.ImageFrame.ToBitmapSource();
            if (s.Equals("depthIn")) image2.Source = e.ImageFrame.ToBitmapSource();
        }

        private void image1_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }
    }
}
