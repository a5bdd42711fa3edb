// Stand-in for the Kinect for Windows SDK beta (Microsoft.Research.Kinect.Nui), which no registry
// serves, and for the sensor itself. It holds only the members KinectTCP calls. After Initialize
// and Open it raises frames of a generated scene about 30 times a second until Uninitialize: a
// person (player 1) 1.5 m away, swaying in front of a wall 3 m away, with one tracked skeleton.
using System;
using System.Threading;

namespace Microsoft.Research.Kinect.Nui
{
    [Flags]
    public enum RuntimeOptions { UseDepthAndPlayerIndex = 1, UseColor = 2, UseSkeletalTracking = 4, UseDepth = 8 }

    public enum ImageStreamType { Depth, Video }

    public enum ImageResolution { Resolution80x60, Resolution320x240, Resolution640x480, Resolution1280x1024 }

    public enum ImageType { DepthAndPlayerIndex, Color, Depth }

    public enum SkeletonTrackingState { NotTracked, PositionOnly, Tracked }

    public enum JointTrackingState { NotTracked, Inferred, Tracked }

    public class PlanarImage
    {
        public int Width;
        public int Height;
        public byte[] Bits;
    }

    public class ImageFrame
    {
        public ImageType Type;
        public PlanarImage Image;
    }

    public class ImageFrameReadyEventArgs : EventArgs
    {
        public ImageFrame ImageFrame;
    }

    public struct Vector
    {
        public float X, Y, Z;
    }

    public class Joint
    {
        public JointTrackingState TrackingState;
        public Vector Position;
    }

    public class SkeletonData
    {
        public SkeletonTrackingState TrackingState;
        public Vector Position;
        public Joint[] Joints = new Joint[0];
    }

    public class SkeletonFrame
    {
        public SkeletonData[] Skeletons;
    }

    public class SkeletonFrameReadyEventArgs : EventArgs
    {
        public SkeletonFrame SkeletonFrame;
    }

    public class ImageStream
    {
        internal ImageType type;
        internal int width, height; // 0 until the stream is opened

        public void Open(ImageStreamType streamType, int poolSize, ImageResolution resolution, ImageType image)
        {
            type = image;
            if (resolution == ImageResolution.Resolution80x60) width = 80;
            if (resolution == ImageResolution.Resolution320x240) width = 320;
            if (resolution == ImageResolution.Resolution640x480) width = 640;
            if (resolution == ImageResolution.Resolution1280x1024) width = 1280;
            height = resolution == ImageResolution.Resolution1280x1024 ? 1024 : width * 3 / 4;
        }
    }

    public class Runtime
    {
        public event EventHandler<ImageFrameReadyEventArgs> VideoFrameReady;
        public event EventHandler<ImageFrameReadyEventArgs> DepthFrameReady;
        public event EventHandler<SkeletonFrameReadyEventArgs> SkeletonFrameReady;
        public ImageStream VideoStream = new ImageStream();
        public ImageStream DepthStream = new ImageStream();

        RuntimeOptions options;
        SynchronizationContext context;
        Timer timer;
        int pending; // 1 while frames wait for the context's thread; a busy thread drops frames
        int frameNumber;

        /// <summary>
        /// Frames are raised through the context of the thread that initializes, as the SDK did.
        /// </summary>
        public void Initialize(RuntimeOptions options)
        {
            this.options = options;
            context = SynchronizationContext.Current ?? new SynchronizationContext();
            timer = new Timer(tick, null, 33, 33);
        }

        public void Uninitialize()
        {
            Timer t = timer;
            timer = null;
            if (t != null) t.Dispose();
        }

        void tick(object state)
        {
            if (timer == null || Interlocked.Exchange(ref pending, 1) == 1) return;
            Scene scene = new Scene(frameNumber++);
            ImageFrame video = VideoStream.width > 0 ? scene.image(VideoStream) : null;
            ImageFrame depth = DepthStream.width > 0 ? scene.image(DepthStream) : null;
            SkeletonFrame skeleton = (options & RuntimeOptions.UseSkeletalTracking) != 0 ? scene.skeletons() : null;
            context.Post(delegate
            {
                pending = 0;
                if (timer == null) return;
                if (video != null && VideoFrameReady != null) VideoFrameReady(this, new ImageFrameReadyEventArgs { ImageFrame = video });
                if (depth != null && DepthFrameReady != null) DepthFrameReady(this, new ImageFrameReadyEventArgs { ImageFrame = depth });
                if (skeleton != null && SkeletonFrameReady != null) SkeletonFrameReady(this, new SkeletonFrameReadyEventArgs { SkeletonFrame = skeleton });
            }, null);
        }
    }

    /// <summary>
    /// One moment of the generated scene. Camera space is in metres: x right, y up, z away.
    /// </summary>
    class Scene
    {
        const float personZ = 1.5f, wallZ = 3f;
        static readonly double tanX = Math.Tan(28.5 / 180 * Math.PI), tanY = Math.Tan(21.375 / 180 * Math.PI);
        // the 20 joints, as offsets from the person's centre: spine and head, both arms, both legs
        static readonly float[,] joints = {
            { 0, -0.15f }, { 0, 0.05f }, { 0, 0.3f }, { 0, 0.45f },
            { -0.18f, 0.3f }, { -0.2f, 0.05f }, { -0.21f, -0.15f }, { -0.22f, -0.2f },
            { 0.18f, 0.3f }, { 0.2f, 0.05f }, { 0.21f, -0.15f }, { 0.22f, -0.2f },
            { -0.1f, -0.2f }, { -0.1f, -0.35f }, { -0.1f, -0.5f }, { -0.1f, -0.55f },
            { 0.1f, -0.2f }, { 0.1f, -0.35f }, { 0.1f, -0.5f }, { 0.1f, -0.55f } };
        readonly float centreX;

        public Scene(int frameNumber)
        {
            centreX = (float)(0.3 * Math.Sin(frameNumber * 0.05));
        }

        // the person is a box 0.5 m wide around centreX, from 0.6 m below the optical axis to 0.5 m above
        bool isPerson(int col, int row, int width, int height)
        {
            double x = (col - width / 2) * 2.0 / width * personZ * tanX;
            double y = (height / 2 - row) * 2.0 / height * personZ * tanY;
            return Math.Abs(x - centreX) < 0.25 && y > -0.6 && y < 0.5;
        }

        /// <summary>
        /// Colour is BGR32. Depth is 2 bytes a pixel, little-endian, in mm; with the player index
        /// the depth sits above the index's 3 low bits.
        /// </summary>
        public ImageFrame image(ImageStream stream)
        {
            int width = stream.width, height = stream.height;
            bool colour = stream.type == ImageType.Color;
            int bytesPerPixel = colour ? 4 : 2;
            byte[] bits = new byte[width * height * bytesPerPixel];
            for (int row = 0; row < height; row++)
            {
                for (int col = 0; col < width; col++)
                {
                    bool person = isPerson(col, row, width, height);
                    int i = (row * width + col) * bytesPerPixel;
                    if (colour)
                    {
                        bits[i] = (byte)(person ? 60 : 220 - row * 120 / height);
                        bits[i + 1] = (byte)(person ? 90 : 190);
                        bits[i + 2] = (byte)(person ? 220 : 150);
                        bits[i + 3] = 255;
                    }
                    else
                    {
                        int depth = (int)((person ? personZ : wallZ) * 1000);
                        if (stream.type == ImageType.DepthAndPlayerIndex) depth = depth << 3 | (person ? 1 : 0);
                        bits[i] = (byte)(depth & 0xff);
                        bits[i + 1] = (byte)(depth >> 8);
                    }
                }
            }
            return new ImageFrame { Type = stream.type, Image = new PlanarImage { Width = width, Height = height, Bits = bits } };
        }

        public SkeletonFrame skeletons()
        {
            SkeletonData[] skeletons = new SkeletonData[6];
            for (int i = 1; i < skeletons.Length; i++) skeletons[i] = new SkeletonData { TrackingState = SkeletonTrackingState.NotTracked };
            Joint[] tracked = new Joint[joints.GetLength(0)];
            for (int j = 0; j < tracked.Length; j++)
            {
                tracked[j] = new Joint { TrackingState = JointTrackingState.Tracked, Position = new Vector { X = centreX + joints[j, 0], Y = joints[j, 1], Z = personZ } };
            }
            skeletons[0] = new SkeletonData { TrackingState = SkeletonTrackingState.Tracked, Position = new Vector { X = centreX, Z = personZ }, Joints = tracked };
            return new SkeletonFrame { Skeletons = skeletons };
        }
    }
}
