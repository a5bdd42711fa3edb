namespace KinectTCP
{
    /// <summary>
    /// The type of MainWindow's audio field. Audio is deactivated in this version (see the welcome
    /// text), and nothing calls it, so the class has no members.
    /// </summary>
    public class Audio
    {
    }
}
