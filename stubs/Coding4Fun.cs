// Stand-in for Coding4Fun.Kinect.Wpf, which no registry serves: only the ToBitmapSource extension
// that KinectTCP calls.
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Microsoft.Research.Kinect.Nui;

namespace Coding4Fun.Kinect.Wpf
{
    public static class ImageFrameExtensions
    {
        /// <summary>
        /// The frame's bits as a bitmap: Bgr32 for colour frames, Gray16 for depth frames.
        /// </summary>
        public static BitmapSource ToBitmapSource(this ImageFrame frame)
        {
            PlanarImage image = frame.Image;
            bool colour = frame.Type == ImageType.Color;
            PixelFormat format = colour ? PixelFormats.Bgr32 : PixelFormats.Gray16;
            int stride = image.Width * (colour ? 4 : 2);
            return BitmapSource.Create(image.Width, image.Height, 96, 96, format, null, image.Bits, stride);
        }
    }
}
