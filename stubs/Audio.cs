// Stand-in for the Kinect SDK beta's Microsoft.Research.Kinect.Audio, which no registry serves.
// KinectTCP builds a KinectAudioSource only to tell whether a sensor is attached, then disposes
// it; the stand-in sensor is always there, so the constructor succeeds and holds nothing.
using System;

namespace Microsoft.Research.Kinect.Audio
{
    public class KinectAudioSource : IDisposable
    {
        public void Dispose()
        {
        }
    }
}
