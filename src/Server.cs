using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace KinectTCP
{
    /// <summary>
    /// TCP server for the sensor's data. MainWindow's frame handlers write the buffers; each client
    /// gets a thread of its own that answers its requests. A request is one command byte, a reply is
    /// a 4-byte little-endian length and that many bytes:
    /// 1 colour, 2 depth, 3 points (XYZ), 4 skeletons,
    /// 5 channel length bytes: store bytes in a communication channel, 6 channel: read it.
    /// </summary>
    public class Server
    {
        public MainWindow mainWindow;
        public TcpListener tcpListener;
        public Thread listenThread;
        public byte[] bufferRGB = new byte[0];
        public byte[] bufferDepth = new byte[0];
        public byte[] bufferSkeleton = new byte[0];
        public Semaphore resourceLockRGB = new Semaphore(1, 1);
        public Semaphore resourceLockDepth = new Semaphore(1, 1);
        public Semaphore resourceLockSkeleton = new Semaphore(1, 1);
        private List<TcpClient> clients = new List<TcpClient>();

        /// <summary>
        /// The listener starts here, so a bad address, a bad port or a port in use throws to
        /// startServer. The listen thread is started by startServer.
        /// </summary>
        public Server(MainWindow w, string ipAddress, string port)
        {
            mainWindow = w;
            tcpListener = new TcpListener(IPAddress.Parse(ipAddress), int.Parse(port));
            listenThread = new Thread(new ThreadStart(listenForClients));
            listenThread.IsBackground = true;
            tcpListener.Start();
        }

        /// <summary>
        /// Sizes the buffers for MainWindow's current resolutions. The skeleton stream starts with
        /// no skeleton: the count byte and 16 reserved bytes.
        /// </summary>
        public void initBuffers()
        {
            resourceLockRGB.WaitOne();
            bufferRGB = new byte[mainWindow.rgbResolutionX * mainWindow.rgbResolutionY * 4];
            resourceLockRGB.Release();
            resourceLockDepth.WaitOne();
            bufferDepth = new byte[mainWindow.depthResolutionX * mainWindow.depthResolutionY * 2];
            resourceLockDepth.Release();
            resourceLockSkeleton.WaitOne();
            bufferSkeleton = new byte[1 + 16];
            resourceLockSkeleton.Release();
        }

        private void listenForClients()
        {
            try
            {
                while (true)
                {
                    TcpClient client = tcpListener.AcceptTcpClient();
                    lock (clients) clients.Add(client);
                    Thread clientThread = new Thread(new ParameterizedThreadStart(handleClient));
                    clientThread.IsBackground = true;
                    clientThread.Start(client);
                }
            }
            catch (SocketException) { } // endServer stopped the listener
            catch (InvalidOperationException) { }
            finally
            {
                // the clients of a stopped server would only get stale buffers
                lock (clients) foreach (TcpClient client in clients) client.Close();
            }
        }

        private void handleClient(object client)
        {
            TcpClient tcpClient = (TcpClient)client;
            try
            {
                NetworkStream stream = tcpClient.GetStream();
                int command;
                while ((command = stream.ReadByte()) >= 0)
                {
                    byte[] reply = answer(command, stream);
                    stream.Write(BitConverter.GetBytes(reply.Length), 0, 4);
                    stream.Write(reply, 0, reply.Length);
                }
            }
            catch (Exception) { } // whatever goes wrong with this client ends only its own thread
            finally
            {
                lock (clients) clients.Remove(tcpClient);
                tcpClient.Close();
            }
        }

        private byte[] answer(int command, NetworkStream stream)
        {
            if (command == 1) return copyLocked(resourceLockRGB, () => bufferRGB);
            if (command == 2) return copyLocked(resourceLockDepth, () => bufferDepth);
            if (command == 3) return mainWindow.convertDepthToXYZ(copyLocked(resourceLockDepth, () => bufferDepth));
            if (command == 4) return copyLocked(resourceLockSkeleton, () => bufferSkeleton);
            if (command == 5)
            {
                int channel = readBytes(stream, 1)[0];
                byte[] data = readBytes(stream, BitConverter.ToInt32(readBytes(stream, 4), 0));
                if (channel < mainWindow.icCommChannel.Length)
                {
                    mainWindow.accessCommunicationChannels.WaitOne();
                    mainWindow.icCommChannel[channel] = data;
                    mainWindow.accessCommunicationChannels.Release();
                }
            }
            if (command == 6)
            {
                int channel = readBytes(stream, 1)[0];
                if (channel < mainWindow.icCommChannel.Length) return copyLocked(mainWindow.accessCommunicationChannels, () => mainWindow.icCommChannel[channel]);
            }
            return new byte[0];
        }

        // The copy is made while the lock is held, and sent after it is released.
        private static byte[] copyLocked(Semaphore resourceLock, Func<byte[]> buffer)
        {
            resourceLock.WaitOne();
            byte[] copy = (byte[])buffer().Clone();
            resourceLock.Release();
            return copy;
        }

        private static byte[] readBytes(NetworkStream stream, int count)
        {
            byte[] result = new byte[count];
            for (int read = 0; read < count; )
            {
                int n = stream.Read(result, read, count - read);
                if (n == 0) throw new IOException("client disconnected");
                read += n;
            }
            return result;
        }
    }
}
