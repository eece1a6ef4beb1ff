namespace ObdeNo.UI.Droid
{
    /// <summary>The quality of CameraView snapshots; Normal takes them from the preview.</summary>
    public enum CameraSnapshotQuality
    {
        Normal
    }
}
