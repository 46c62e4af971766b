// Stand-in for the phone, which these machines lack: its camera API (Microsoft.Devices), the
// System.Windows types that CamLoaderAsync calls, and TaskEx of its async pack. The device's
// cameras are those fitted in Camera.Fitted; a null entry is a camera that fails to initialize.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;

namespace Microsoft.Devices
{
    public enum CameraType { Primary, FrontFacing }

    public class CameraOperationCompletedEventArgs : EventArgs
    {
        public bool Succeeded { get; internal set; }
    }

    public class Camera
    {
        public static readonly Dictionary<CameraType, Size[]> Fitted = new Dictionary<CameraType, Size[]>();

        public static bool IsCameraTypeSupported(CameraType type)
        {
            return Fitted.ContainsKey(type);
        }
    }

    public class PhotoCamera : Camera, IDisposable
    {
        private readonly CameraType type;

        public PhotoCamera(CameraType type)
        {
            this.type = type;
        }

        public event EventHandler<CameraOperationCompletedEventArgs> Initialized;
        public IEnumerable<Size> AvailableResolutions { get; private set; }

        internal void Initialize()
        {
            AvailableResolutions = Fitted[type];
            Initialized(this, new CameraOperationCompletedEventArgs {Succeeded = AvailableResolutions != null});
        }

        /// <summary>
        /// Releases nothing, unlike the real PhotoCamera, whose Dispose frees the camera.
        /// </summary>
        public void Dispose()
        {
        }
    }
}

namespace System.Windows
{
    public struct Size
    {
        /// <summary>
        /// Accepts negative sizes, unlike System.Windows.Size, which throws ArgumentException for
        /// them.
        /// </summary>
        public Size(double width, double height) : this()
        {
            Width = width;
            Height = height;
        }

        public double Width { get; private set; }
        public double Height { get; private set; }
    }
}

namespace System.Windows.Controls
{
    public class MediaElement
    {
    }
}

namespace System.Windows.Media
{
    public class VideoBrush
    {
        public void SetSource(Microsoft.Devices.PhotoCamera camera)
        {
            Task.Run(camera.Initialize);
        }

        /// <summary>
        /// Does nothing, unlike the real VideoBrush, which paints the element's video.
        /// </summary>
        public void SetSource(MediaElement element)
        {
        }
    }
}

namespace System.Threading.Tasks
{
    public static class TaskEx
    {
        public static Task<TResult> Run<TResult>(Func<TResult> function)
        {
            return Task.Run(function);
        }
    }
}
