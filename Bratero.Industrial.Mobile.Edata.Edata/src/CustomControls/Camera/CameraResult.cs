namespace Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera
{
    // Camera result for startup events
    public enum CameraResult
    {
        /// <summary>
        /// Only Success means the camera can be used; every other value names a reason startup
        /// stopped.
        /// </summary>
        Success, //This is used to let us know that the camera permissions and initialisation is correct
        AccessDenied,
        NoCameraSelected,
        AccessError,
        NoVideoFormatsAvailable,
        NotInitiated,
        NoMicrophoneSelected, // iOS Specific
        ResolutionNotAvailable
    }
}
