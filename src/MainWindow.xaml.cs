using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Shapes;
using Microsoft.Research.Kinect.Nui;
using Microsoft.Research.Kinect.Audio;
using System.Runtime.InteropServices;
using System.Net.Sockets;
using System.Threading;
using Coding4Fun.Kinect.Wpf;
using System.Drawing;

namespace KinectTCP
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : System.Windows.Window
    {
        public Runtime nui; 
        public Server server;
        public Audio audio;
        public bool NuiIsInitialized;
        public int rgbResolutionX;
        public int rgbResolutionY;
        public int depthResolutionX;
        public int depthResolutionY;
        public bool depthXYZIndexEnabled; // enable/disable transmission of player ids
        public bool depthXYZFullEnabled;  // enable/disable transmission of INVALID (too near/too far) data
        public int GUImode;
        private double viewAngleX = 57;
        private double[] zToX80;
        private double[] zToY60;
        private double[] zToX320;
        private double[] zToY240;
        private double[] zToX640;
        private double[] zToY480;
        public InitialGUI initialGUI;
        public Window2 noGUI;
        public EconomicGUI economyGUI;
        public GuiAbundant abundantGUI;
        public EconomicGUI form1;
    
        public Semaphore accessCommunicationChannels;
        public byte[][] icCommChannel = new byte[10][];

 
        public MainWindow()
        { 

            try
            {
                // Building the audio source fails when no sensor is attached. That failure is used
                // as the presence test, and the app exits before any other setup.
                KinectAudioSource kas = new KinectAudioSource();
                kas.Dispose(); // only the presence test: the audio device is not kept
            }
            catch
            {
                NoKinect noKinect = new NoKinect();
                noKinect.ShowDialog();
                Environment.Exit(0);
            }

            // The semaphore is created with one slot, so only one holder at a time may touch
            // icCommChannel.
            accessCommunicationChannels = new Semaphore(1, 1);
            for (int i =0; i < icCommChannel.Length; i++)
            {
                icCommChannel[i] = new byte[1];
            }

            initTables();
            
            // InitializeComponent must run before the InitialGUI is built, and the InitialGUI must
            // exist before setRGB, setDepth and setGUImode, because those calls check its radio
            // buttons.
            InitializeComponent();
            initialGUI = new InitialGUI(this);
            initialGUI.Activate();
            initialGUI.Show();

            setRGB(640);
            setDepth(320);
            setGUImode(1);

            initialGUI.textBox1.Text = "Welcome to Kinect TCP, Version 1.4 (Audio deactivated), 10/2012 by Jan Example, Example University";
            // server is null when the panel's server could not start (say, the port is taken).
            if (server != null) server.initBuffers();  // as soon as server is instantiated, we need the buffers. THIS IS A POLICY DECISION - buffers are INSIDE the server class.

        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {

        }



        public void InitNUI()
        {

            nui = new Runtime();

            NuiIsInitialized = true;
            
                
            
            RuntimeOptions initOptions = new RuntimeOptions();

            // Colour is requested whenever any colour width is chosen, but a stream is opened only
            // for 1280 and 640.
            if (rgbResolutionX >0) initOptions = initOptions | RuntimeOptions.UseColor;
            // The player-index format is requested for every depth width below 640, which matches
            // the DepthAndPlayerIndex streams opened for 320 and 80.
            if (depthResolutionX > 0 && depthResolutionX < 640) initOptions = initOptions | RuntimeOptions.UseDepthAndPlayerIndex;
            if (depthResolutionX == 640) initOptions = initOptions | RuntimeOptions.UseDepth;
            // Skeleton tracking, and its event handler below, are used only at depth 320.
            if (depthResolutionX == 320) initOptions = initOptions | RuntimeOptions.UseSkeletalTracking;
            nui.Initialize(initOptions);

            if (rgbResolutionX>0) nui.VideoFrameReady += new EventHandler<ImageFrameReadyEventArgs>(nui_VideoFrameReady);
            if (depthResolutionX > 0) nui.DepthFrameReady += new EventHandler<ImageFrameReadyEventArgs>(nui_DepthFrameReady);
            if (depthResolutionX == 320) nui.SkeletonFrameReady += new EventHandler<SkeletonFrameReadyEventArgs>(nui_SkeletonFrameReady);

            if (rgbResolutionX == 1280) nui.VideoStream.Open(ImageStreamType.Video, 4, ImageResolution.Resolution1280x1024, ImageType.Color); 
            if (rgbResolutionX == 640) nui.VideoStream.Open(ImageStreamType.Video, 4, ImageResolution.Resolution640x480, ImageType.Color);

            if (depthResolutionX == 640)  nui.DepthStream.Open(ImageStreamType.Depth, 4, ImageResolution.Resolution640x480, ImageType.Depth);
            if (depthResolutionX == 320) nui.DepthStream.Open(ImageStreamType.Depth, 4, ImageResolution.Resolution320x240, ImageType.DepthAndPlayerIndex);
            if (depthResolutionX == 80) nui.DepthStream.Open(ImageStreamType.Depth, 4, ImageResolution.Resolution80x60, ImageType.DepthAndPlayerIndex);
        
        }




        private void Window_Closed(object sender, EventArgs e)
        {
            endAll();
        }

        /// <summary>
        /// Uninitialize is wrapped because nui is null if the sensor was never started.
        /// Environment.Exit ends the process even if listener threads are still running.
        /// </summary>
        public void endAll()
        {
            try
            {
                nui.Uninitialize();

            }
            catch { }
            if (initialGUI != null) initialGUI.Close();
            if (noGUI != null) noGUI.Close();
            if (economyGUI != null) economyGUI.Close();
            if (abundantGUI != null) abundantGUI.Close();
            endServer();
            Environment.Exit(0);
        }


        public bool startServer(string ipAddress, string port)
        {
            try
            {
                server = new Server(this, ipAddress, port);
                server.mainWindow = this;
                server.listenThread.Start();
                return true;
            }
            catch
            {
                server = null;
                return false;
            }
        }

        public void endServer()
        {
            try
            {
                // Both steps are guarded, since server may be null or the listener may already be
                // stopped.
                server.listenThread.Abort();
                server.tcpListener.Stop();
            }
            catch { }
            server = null;
        }





        void nui_SkeletonFrameReady(object sender, SkeletonFrameReadyEventArgs e)
        {

            byte[] streamSkeleton = skeletonToStream(e.SkeletonFrame);
            // Frame handlers dereference server, so a server must exist before InitNUI hooks these
            // events.
            server.resourceLockSkeleton.WaitOne();
            // A new array is made every frame because the stream length changes with the number of
            // tracked skeletons.
            server.bufferSkeleton = new byte[streamSkeleton.Length];
            System.Array.Copy(streamSkeleton, server.bufferSkeleton, server.bufferSkeleton.Length);
            server.resourceLockSkeleton.Release();



            SkeletonFrame sf = e.SkeletonFrame;

            SkeletonData trackedSkeleton = sf.Skeletons.Where(s => s.TrackingState == SkeletonTrackingState.Tracked).
                                 FirstOrDefault();

            if (trackedSkeleton != null && economyGUI != null) economyGUI.changeColor("skeletonIn");
        }

        void nui_DepthFrameReady(object sender, ImageFrameReadyEventArgs  e)
        {
            server.resourceLockDepth.WaitOne();
            // This copy is bounded by bufferDepth. It assumes initBuffers sized that buffer for
            // the current depth resolution and no larger than the frame.
            if (depthResolutionX == 640) System.Array.Copy(e.ImageFrame.Image.Bits, server.bufferDepth, server.bufferDepth.Length);
            else
            {
                for (int i = 0; i < e.ImageFrame.Image.Bits.Length; i = i + 2)
                {
                    // At 320 and 80 the frame holds a 3-bit player index in the low bits of the first
                    // byte. It is moved to bits 13..15, and the 13-bit depth is shifted down into
                    // bits 0..12. So the buffer ends up as little-endian depth with the player
                    // index on top.
                    int playerIndex = (e.ImageFrame.Image.Bits[i] & 0x07) << 13;
                    int lsb = e.ImageFrame.Image.Bits[i] >> 3;
                    int msb = e.ImageFrame.Image.Bits[i + 1] << 5;
                    int combined = lsb|msb|playerIndex;
                   
                    server.bufferDepth[i] = (byte)(combined & 0xff);
                    server.bufferDepth[i + 1] = (byte)((combined >> 8) & 0xff);
                        

                }
            }
        
            server.resourceLockDepth.Release();
            if (economyGUI != null) economyGUI.changeColor("depthIn");
            if (abundantGUI != null) abundantGUI.displayGui("depthIn", e);
            
        }




        Bitmap IntToBitmap(int[] array, int w, int h)
        {
            // Bitmap format. Change to what you need
            System.Drawing.Bitmap b = new System.Drawing.Bitmap(w, h, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
            System.Drawing.Imaging.BitmapData bmData = b.LockBits(new System.Drawing.Rectangle(0, 0, w, h), System.Drawing.Imaging.ImageLockMode.WriteOnly, b.PixelFormat);
            IntPtr pNative = bmData.Scan0;
            System.Runtime.InteropServices.Marshal.Copy(array, 0, pNative, array.Length);
            b.UnlockBits(bmData);
            return b;

        }

    void nui_VideoFrameReady(object sender, ImageFrameReadyEventArgs  e)
        {
            server.resourceLockRGB.WaitOne();
            System.Array.Copy(e.ImageFrame.Image.Bits, server.bufferRGB, server.bufferRGB.Length);
            server.resourceLockRGB.Release();
            if (economyGUI != null) economyGUI.changeColor("rgbIn");
            if (abundantGUI != null) abundantGUI.displayGui("rgbIn", e);
        }





        #region XYZ Computing, SkeletonToStream

        static Random random = new Random();




        private void initTables()
        {
            // this function initializes tables to be used in depth value to xyz coordinates computations.
            // this is a bit optimized approach. It would be a wast to compute the table for real in each 
            // call of convertDepthToXYZ

            // compute xyz values for depth 80
            double viewAngleY = viewAngleX/4*3;
            int width = 80;
            int height = 60;
            zToX80 = new double[width];
            zToY60 = new double[height];

            // Column i maps to (i - width/2) * 2 * tan(28.5 degrees) / width. At width 80, column
            // 0 gives about -0.543 and column 40 gives 0.
            for (int i = 0; i < width; i++) zToX80[i] = (i - width / 2) * 2 * Math.Tan(viewAngleX / 2 / 180 * Math.PI) / width;
            for (int i = 0; i < height; i++) zToY60[i] = (i - height / 2) * 2 * Math.Tan(viewAngleY / 2 / 180 * Math.PI) / height;

            // compute xyz values for depth 320
            width = 320;
            height = 240;
            zToX320 = new double[width];
            zToY240 = new double[height];
            for (int i = 0; i < width; i++) zToX320[i] = (i - width / 2) * 2 * Math.Tan(viewAngleX / 2 / 180 * Math.PI) / width;
            for (int i = 0; i < height; i++) zToY240[i] = (i - height / 2) * 2 * Math.Tan(viewAngleY / 2 / 180 * Math.PI) / height;


            // cpmpute xyz values for depth 640
            width = 640;
            height = 480;
            zToX640 = new double[width];
            zToY480 = new double[height];
            for (int i = 0; i < width; i++) zToX640[i] = (i - width / 2) * 2 * Math.Tan(viewAngleX / 2 / 180 * Math.PI) / width;
            for (int i = 0; i < height; i++) zToY480[i] = (i - height / 2) * 2 * Math.Tan(viewAngleY / 2 / 180 * Math.PI) / height;
          


        }

        private int GetPlayerIndex(byte firstByte)
        {
            if (depthResolutionX != 640)
                return firstByte & 7;
            else
                return 0;
        }

        private int GetDistance(byte low, byte high)
        {
            int dist;
            if (depthResolutionX != 640)
            {
                // At 320 and 80 the lowest 3 bits are the player index, so the depth starts at bit 3.
                dist = (low >> 3) | (high << 5);
            }
            else
            {
                dist =  (low | (high << 8));
}
            return dist;
        }


        private byte[] GenerateColoredBytes(ImageFrame imageFrame)
        {
       

            // Gain access to the bits.
            int height = imageFrame.Image.Height;
            int width = imageFrame.Image.Width;
            byte[] rawData = imageFrame.Image.Bits;
                        
            
            byte[] colorFrame = new byte[imageFrame.Image.Height * imageFrame.Image.Width * 4]; // format: BGR -
            
            int idx = 0;
            for (int row = 0; row < height; row++)
            {
                int rowOffset = row  * width;
                for (int col = 0; col < width; col++)
                {
                    // The output is 4 bytes per pixel while the input is 2, so two separate
                    // indices are kept.
                    int byteOffset = (col+rowOffset) * 4;

                    int distance = GetDistance(rawData[idx], rawData[idx + 1]);
                    // distance is between 400 and 4000

                    int blue = 255 * (distance-300) / 1200;
                    int green = 255 * (distance - 1500) / 1000;
                    int red = 255 * (distance - 2500) / 3500;
                
                    if (blue < 0) blue = 0;
                    // Values above 512 are zeroed, and values from 256 to 512 fold back down. Each
                    // channel rises and then falls across its own distance band.
                    if (blue > 512) blue = 0;
                    if (blue > 255) blue = 512 - blue;
                    if (green < 0) green = 0;
                    if (green > 512) green = 0;
                    if (green > 255) green = 512 - green;
                    if (red < 0) red = 0;
                    if (red > 512) red = 0;
                    if (red > 255) red = 512 - red;
                    colorFrame[byteOffset] = (byte)blue; // BLUE
                    colorFrame[byteOffset+1] = (byte)green; // GREEN
                    colorFrame[byteOffset+2] = (byte)red; // RED

                    if (GetPlayerIndex(rawData[idx]) > 0) // "IsPlayer"
                    {
                        // Player pixels are painted with random colours to set them apart. Only
                        // the low byte of Next() is kept.
                        colorFrame[byteOffset] = (byte)(random.Next());
                        colorFrame[byteOffset + 1] = (byte)(random.Next());
                        colorFrame[byteOffset + 2] = (byte)(random.Next());
                    }
colorFrame[byteOffset + 3] = 255; // alpha            

                    idx+=2;
                }
            }
            return colorFrame;
        }




        private int addFloatToStream(float f, byte[] stream, int index)
        {          
            // Only the low 16 bits of the rounded value are kept. Negative or out-of-range values
            // wrap instead of saturating.
            int d = (int)Math.Round(f);
            stream[index++] = (byte)(d & 0xff);
            stream[index++] = (byte)((d >> 8) & 0xff);
            return index;

        }



private byte[] skeletonToStream(SkeletonFrame allSkeletons)
        {
            // count number of tracked skelleton
            int numberTracked =0;
            int iSkelleton = 0;
            for(iSkelleton = 0; iSkelleton < allSkeletons.Skeletons.Length; iSkelleton++)
            {
                if (allSkeletons.Skeletons[iSkelleton].TrackingState != SkeletonTrackingState.NotTracked) numberTracked++;  
            }

            
                    // Each tracked skeleton takes 149 bytes: id, state and user bytes (3),
                    // position (3*2 = 6), then 20 joints of 1 + 3*2 = 7 bytes each (140). The
                    // header adds 1 count byte and 16 reserved bytes, so two tracked skeletons
                    // give 2*149 + 17 = 315 bytes.
                    byte[] stream = new byte[numberTracked * 149 + 1 + 16];

                    int sIndex = 0;
                    
                    // first byte has number of tracked skelletons
                    stream[sIndex++] = (byte)numberTracked;

                    // next 16 bytes are reserved (unused at this point)
                    sIndex = sIndex +16;

                    // The count above walks the whole Skeletons array but this loop reads only the
                    // first 6. If a tracked entry sat beyond index 5, the stream would keep zeroed
                    // space for it.
                    for (int i = 0; i < 6; i++) // Since the Kinect can track 6 skeletons simultaneously
                                                // iterate through all 6  of them:
                    {

                        if (allSkeletons.Skeletons[i].TrackingState != SkeletonTrackingState.NotTracked)
                        {
                            // status : 0 = position only, 1 tracked skellleton
                            
                            SkeletonData skeleton = allSkeletons.Skeletons[i];

                            // first byte: skeletonId
                            stream[sIndex++] = (byte)i;

                            // second byte has tracking information: 0 = position only, 1 = tracked full skeleton
                            if (skeleton.TrackingState == SkeletonTrackingState.PositionOnly) stream[sIndex++] = 0;
                            else stream[sIndex++] = 1;

                            // third byte for user ID (to be used later if ever)
                            stream[sIndex++] = 0;

                            // next 3*2 bytes represent skelleton position in world coordinates
                            sIndex = addFloatToStream(skeleton.Position.X*1000, stream, sIndex);
                            sIndex = addFloatToStream(skeleton.Position.Y * 1000, stream, sIndex);
                            sIndex = addFloatToStream(skeleton.Position.Z * 1000, stream, sIndex);
                             
                            // data of all 20 joints
                            // joint data: one byte status
                            //             3 * 2 bytes position relative to skeleton position in camera coordinates, mm; centered to be between 0 and 65000

                            foreach (Joint joint in skeleton.Joints)
                            {
                                stream[sIndex++] = (byte)joint.TrackingState; // JointTrackingState is an enum with defined conversion to byte
                                // Joint coordinates are in metres, turned into mm and offset by
                                // 32768. This maps roughly -32.7 m..+32.7 m onto an unsigned
                                // 16-bit range.
                                sIndex = addFloatToStream(joint.Position.X * 1000+32768, stream, sIndex);
                                sIndex = addFloatToStream(joint.Position.Y * 1000 + 32768, stream, sIndex);
                                sIndex = addFloatToStream(joint.Position.Z * 1000 + 32768, stream, sIndex);
                            }
                        }

                    }
                    return stream;
                
    }


        public byte[] convertDepthToXYZ(byte[] depth)
        {
            // store all datat points with distance > 0 in result
            byte[] resultTemp = new byte[depth.Length*3];

            int workingIndexStreamResult = 0;
            // loop through all distances
            // pick a distance to analyze
            for (int depthIndex = 0; depthIndex < depth.Length; depthIndex = depthIndex + 2)
            {
                // first element of byte tuple is bits 0...7 of depth
                // second element of byte tuple has depth bits 8...12 in bits 0..4
                // player index in bits 5...7
                byte playerIndex = (byte)(depth[depthIndex + 1] & 0xe0);
                // This unpacking expects depth in bits 0..12 with the player index in bits 13..15,
                // the layout built in nui_DepthFrameReady for 320 and 80. For 640 the frame is copied
                // raw, and the mask 0x1f keeps only the low 13 bits.
                int distance = depth[depthIndex] | ((depth[depthIndex + 1] & 0x1f) << 8);
                if (distance > 0 || depthXYZFullEnabled)
                {

                    // compute rough xyz position from distance value:
                    // compute c value (deviation from optical axis) with the formula: c = width/2 / z (z = distance)
                    // so that x = distance * cx, where cx is computed ameans of a precomputed table (for efficiency)

                    int column = (depthIndex  %  (depthResolutionX*2)) >> 1;
                    // Byte 170 at width 80 gives floor(170 / 160) = row 1.
                    int row = (int)Math.Floor((double)depthIndex /(double)(depthResolutionX*2));


                    double x, y;

                    if (depthResolutionX == 80)
                    {
                        // The per-column factor is tan(half angle) scaled to [-1, 1) across the
                        // width, so x is in distance units (mm). It is offset by 32768 so a signed
                        // result fits in an unsigned 16-bit field.
                        x = distance * zToX80[column] + 32768;
                        y = distance * zToY60[row] + 32768;
                    }
                    else if (depthResolutionX == 320)
                    {
                        x = distance * zToX320[column] + 32768;
                        y = distance * zToY240[row] + 32768;
                    }
                    else
                    {
                        // Any resolution other than 80 or 320 uses the 640 tables. A width above
                        // 640 would index past the end of zToX640.
                        x = distance * zToX640[column] + 32768;
                        y = distance * zToY480[row] + 32768;
                    }
                        
                        // cap x and y at boundaries. We do not transmit point cloud anyway, so this is OCD protection.
                    int xint = (int)Math.Max(Math.Min(Math.Round(x), 65535), 0);
                    int yint = (int)Math.Max(Math.Min(Math.Round(y), 65535), 0);

                    resultTemp[workingIndexStreamResult++] = (byte)(xint & 0xff);
                    resultTemp[workingIndexStreamResult++] = (byte)(xint >> 8 & 0xff);
                    
                    resultTemp[workingIndexStreamResult++] = (byte)(yint & 0xff);
                    resultTemp[workingIndexStreamResult++] = (byte)(yint >> 8 & 0xff);

                    resultTemp[workingIndexStreamResult++] = (byte)(distance & 0xff); // distance
                    distance = distance >>8 & 31; // get high bits 
                    
                    // if there is player index enabled, then copy that index from depth stream:
                    if (depthXYZIndexEnabled) distance = distance | playerIndex;
                    else distance = distance | 128; // dummy value to distinguish between "small" and "invalid" distances in receiver
                    
                    // Each point takes 6 bytes (x, y, distance low, distance high plus flags), so
                    // resultTemp holds 3 bytes per input byte in the worst case.
                    resultTemp[workingIndexStreamResult++] = (byte)distance; // the LAST byte holds the high distance bits and flags (important to make code backward-compatible)
                }
            }
            
            // The result is trimmed to the points actually written. It is empty when no pixel
            // qualifies.
            byte[] result = new byte[workingIndexStreamResult];
            System.Array.Copy(resultTemp, result, result.Length);
            
            return result;
        }








        #endregion


        private void image2_ImageFailed(object sender, ExceptionRoutedEventArgs e)
        {

        }



        #region GUI Logic
          
        public void setDepth(int resX)
        {
            depthResolutionX = resX;
            // Height is taken as 3/4 of width, which gives 60, 240 and 480 for the supported depth
            // widths.
            depthResolutionY = resX * 3/4;

            if (resX == 640) initialGUI.checkButton(initialGUI.radioButton4);
            if (resX == 320) initialGUI.checkButton(initialGUI.radioButton5);
            if (resX == 80) initialGUI.checkButton(initialGUI.radioButton6);
            if (resX == 0) initialGUI.checkButton(initialGUI.radioButton7);
        }


        

        public void setRGB(int resX)
        {
            rgbResolutionX = resX;
            rgbResolutionY = resX * 3/4;
            if (resX == 1280) initialGUI.checkButton(initialGUI.radioButton1);
            if (resX == 640) initialGUI.checkButton(initialGUI.radioButton2);
            if (resX == 0) initialGUI.checkButton(initialGUI.radioButton3);
        }

        public void setGUImode(int mode)
        {
            GUImode = mode;
            if (mode == 2) initialGUI.radioButton8.Checked = true;
            if (mode == 1) initialGUI.radioButton9.Checked = true;
            if (mode == 0) initialGUI.radioButton10.Checked = true;
        }

        public void startRuntimeGUI()
        {
            if (GUImode == 0)
            {
                noGUI = new Window2(this);
                noGUI.Show();
            }
            if (GUImode == 1)
            {
                economyGUI = new EconomicGUI(this);
                economyGUI.Show();
            }
            if (GUImode == 2)
            {
                abundantGUI = new GuiAbundant(this);
                abundantGUI.Show();
            }

            
        }


        public void startKinect()
        {

            InitNUI();
            // Buffers are sized again after InitNUI so they match resolutions chosen after
            // startup.
            server.initBuffers();

        }


        public void pauseKinect()
        {

            // Uninitialize releases the sensor, and nui must be rebuilt through InitNUI before
            // restarting.
            nui.Uninitialize();

        }


        #endregion
    }
}
