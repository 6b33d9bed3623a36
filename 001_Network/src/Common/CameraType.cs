namespace Common
{
    /// <summary>
    /// The UI's cameras that a panel can switch on: the one that shows 3D models in the UI.
    /// </summary>
    public enum CameraType
    {
        ThreeD,
    }
}
