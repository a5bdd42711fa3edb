// Stand-in for the Kinect SDK beta's Microsoft.Research.Kinect.Audio, which no registry serves.
// KinectTCP builds a KinectAudioSource only to tell whether a sensor is attached; the stand-in
// sensor is always there, so the constructor succeeds.
namespace Microsoft.Research.Kinect.Audio
{
    public class KinectAudioSource
    {
    }
}
