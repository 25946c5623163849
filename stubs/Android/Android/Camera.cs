// Stand-in for Android.Hardware.Camera2 (+ Params) and Android.Media (ImageReader, Image) of Mono.Android:
// one back camera whose frames are the image file given to the host (CameraManager.ImageFile). A capture
// into an image reader delivers that picture as JPEG at the reader's size; a repeating request delivers a
// frame about every 200 ms to the listeners; requests and results carry the values the app set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Graphics;
using Android.Hardware.Camera2.Params;
using Android.Media;
using Android.OS;
using Android.Views;
using SkiaSharp;

namespace Android.Graphics
{
    /// <summary>
    /// Fakes a single back camera whose every frame is the host's image file, decoded with
    /// SkiaSharp and encoded as JPEG at the size of the ImageReader that receives it. A
    /// CameraDevice holds at most one CameraCaptureSession. Capture and the timer behind a
    /// repeating request both go through Deliver, which fills each target reader's queue and then
    /// posts the started and completed callbacks on the given handler, or on the main looper when
    /// there is none. Capture results echo the request's own values, and the characteristics take
    /// their sizes from the picture: full size, half and quarter.
    /// </summary>
    public enum ImageFormatType
    {
        Unknown = 0,
        Jpeg = 256,
        Yuv420888 = 35,
        Rgb565 = 4,
    }
}

namespace Android.Hardware.Camera2
{
    public enum CameraTemplate { Preview = 1, StillCapture = 2, Record = 3, VideoSnapshot = 4, ZeroShutterLag = 5, Manual = 6 }
    public enum InfoSupportedHardwareLevel { Limited = 0, Full = 1, Legacy = 2, Level3 = 3, External = 4 }
    public enum RequestAvailableCapabilities { BackwardCompatible = 0, ManualSensor = 1, ManualPostProcessing = 2, Raw = 3 }
    public enum ControlAFTrigger { Idle = 0, Start = 1, Cancel = 2 }
    public enum ControlAFMode { Off = 0, Auto = 1, Macro = 2, ContinuousVideo = 3, ContinuousPicture = 4, Edof = 5 }
    public enum ControlAEMode { Off = 0, On = 1, OnAutoFlash = 2, OnAlwaysFlash = 3 }
    public enum ControlAwbMode { Off = 0, Auto = 1, Incandescent = 2, Fluorescent = 3, Daylight = 5 }
    public enum ControlMode { Off = 0, Auto = 1 }
    public enum EdgeMode { Off = 0, Fast = 1, HighQuality = 2 }
    public enum NoiseReductionMode { Off = 0, Fast = 1, HighQuality = 2 }
    public enum FlashMode { Off = 0, Single = 1, Torch = 2 }
    public enum ColorCorrectionMode { TransformMatrix = 0, Fast = 1, HighQuality = 2 }
    public enum CameraError { CameraInUse = 1, MaxCamerasInUse = 2, CameraDisabled = 3, CameraDevice = 4, CameraService = 5 }
    public enum LensFacing { Front = 0, Back = 1, External = 2 }

    public class CameraAccessException : Java.Lang.Exception
    {
        public CameraAccessException() { }
        public CameraAccessException(string message) : base(message) { }
    }

    /// <summary>The cameras: one back camera, "0".</summary>
    public class CameraManager : Java.Lang.Object
    {
        /// <summary>The picture the camera sees (set by the host from --camera); null: the camera delivers nothing.</summary>
        public static string ImageFile { get; set; }

        public string[] GetCameraIdList() => new[] { "0" };

        public CameraCharacteristics GetCameraCharacteristics(string cameraId)
        {
            // An unknown id throws ArgumentException here, where Android throws
            // IllegalArgumentException.
            if (cameraId != "0") throw new ArgumentException("No camera " + cameraId);
            return CameraCharacteristics.ForImage(ImageFile);
        }

        public void OpenCamera(string cameraId, CameraDevice.StateCallback callback, Handler handler)
        {
            // An unknown id throws CameraAccessException here, where Android throws
            // IllegalArgumentException; no camera permission is checked, unlike Android, which
            // throws SecurityException without it.
            if (cameraId != "0") throw new CameraAccessException("No camera " + cameraId);
            var device = new CameraDevice(cameraId, callback);
            (handler ?? new Handler(Looper.MainLooper)).Post(() => callback.OnOpened(device));
        }

        /// <summary>The JPEG bytes of the picture at the given size (0: its own size), or null without a picture.</summary>
        internal static byte[] Frame(int width, int height)
        {
            var file = ImageFile;
            if (string.IsNullOrEmpty(file) || !File.Exists(file)) return null;
            using var source = SKBitmap.Decode(file);
            if (source == null) return null;
            SKBitmap frame = source;
            if (width > 0 && height > 0 && (width != source.Width || height != source.Height))
                frame = source.Resize(new SKImageInfo(width, height), new SKSamplingOptions(SKFilterMode.Linear));
            try
            {
                using var image = SKImage.FromBitmap(frame);
                using var data = image.Encode(SKEncodedImageFormat.Jpeg, 95);
                return data.ToArray();
            }
            finally
            {
                if (frame != source) frame.Dispose();
            }
        }
    }

    public class CameraCharacteristics : Java.Lang.Object
    {
        private readonly Dictionary<string, Java.Lang.Object> mValues = new Dictionary<string, Java.Lang.Object>();

        public sealed class Key : Java.Lang.Object
        {
            internal Key(string name) => Name = name;
            public string Name { get; }
            public override string ToString() => "CameraCharacteristics.Key(" + Name + ")";
        }

        public static Key InfoSupportedHardwareLevel { get; } = new Key("android.info.supportedHardwareLevel");
        public static Key RequestAvailableCapabilities { get; } = new Key("android.request.availableCapabilities");
        public static Key FlashInfoAvailable { get; } = new Key("android.flash.info.available");
        public static Key ScalerStreamConfigurationMap { get; } = new Key("android.scaler.streamConfigurationMap");
        public static Key SensorInfoMaxFrameDuration { get; } = new Key("android.sensor.info.maxFrameDuration");
        public static Key SensorInfoExposureTimeRange { get; } = new Key("android.sensor.info.exposureTimeRange");
        public static Key SensorInfoSensitivityRange { get; } = new Key("android.sensor.info.sensitivityRange");
        public static Key LensInfoAvailableApertures { get; } = new Key("android.lens.info.availableApertures");
        public static Key ControlAeCompensationRange { get; } = new Key("android.control.aeCompensationRange");
        public static Key ControlAeCompensationStep { get; } = new Key("android.control.aeCompensationStep");
        public static Key LensFacing { get; } = new Key("android.lens.facing");
        public static Key SensorOrientation { get; } = new Key("android.sensor.orientation");

        public Java.Lang.Object Get(Key key) => mValues.TryGetValue(key.Name, out var value) ? value : null;

        public IList<CaptureRequest.Key> AvailableCaptureRequestKeys => CaptureRequest.AllKeys;

        public IList<CaptureResult.Key> AvailableCaptureResultKeys => CaptureResult.AllKeys;

        /// <summary>A full-level back camera with manual controls and a torch; its sizes come from the picture.</summary>
        internal static CameraCharacteristics ForImage(string file)
        {
            int width = 4000, height = 3000;
            if (!string.IsNullOrEmpty(file) && File.Exists(file))
            {
                using var codec = SKCodec.Create(file);
                if (codec != null) { width = codec.Info.Width; height = codec.Info.Height; }
            }
            var sizes = new[] { 1, 2, 4 }.Select(d => new Android.Util.Size(width / d, height / d)).ToArray();
            var c = new CameraCharacteristics();
            void Set(Key key, object value) => c.mValues[key.Name] = Java.Lang.Object.Wrap(value);
            Set(InfoSupportedHardwareLevel, (int)Camera2.InfoSupportedHardwareLevel.Full);
            Set(RequestAvailableCapabilities, new[] { 0, 1, 2 });
            Set(FlashInfoAvailable, true);
            Set(ScalerStreamConfigurationMap, new StreamConfigurationMap(sizes));
            Set(SensorInfoMaxFrameDuration, 1_000_000_000L);
            Set(SensorInfoExposureTimeRange, new Android.Util.Range(Java.Lang.Object.Wrap(100_000L), Java.Lang.Object.Wrap(1_000_000_000L)));
            Set(SensorInfoSensitivityRange, new Android.Util.Range(Java.Lang.Object.Wrap(50), Java.Lang.Object.Wrap(3200)));
            Set(LensInfoAvailableApertures, new[] { 1.8f });
            Set(ControlAeCompensationRange, new Android.Util.Range(Java.Lang.Object.Wrap(-12), Java.Lang.Object.Wrap(12)));
            Set(ControlAeCompensationStep, new Android.Util.Rational(1, 6));
            Set(LensFacing, (int)Camera2.LensFacing.Back);
            Set(SensorOrientation, 90);
            return c;
        }
    }

    public class CaptureRequest : Java.Lang.Object
    {
        public sealed class Key : Java.Lang.Object
        {
            internal Key(string name) => Name = name;
            public string Name { get; }
            public override string ToString() => "CaptureRequest.Key(" + Name + ")";
        }

        public static Key ControlMode { get; } = new Key("android.control.mode");
        public static Key ControlAfTrigger { get; } = new Key("android.control.afTrigger");
        public static Key ControlAfMode { get; } = new Key("android.control.afMode");
        public static Key ControlAfRegions { get; } = new Key("android.control.afRegions");
        public static Key ControlAeMode { get; } = new Key("android.control.aeMode");
        public static Key ControlAwbMode { get; } = new Key("android.control.awbMode");
        public static Key EdgeMode { get; } = new Key("android.edge.mode");
        public static Key NoiseReductionMode { get; } = new Key("android.noiseReduction.mode");
        public static Key SensorSensitivity { get; } = new Key("android.sensor.sensitivity");
        public static Key SensorFrameDuration { get; } = new Key("android.sensor.frameDuration");
        public static Key SensorExposureTime { get; } = new Key("android.sensor.exposureTime");
        public static Key FlashMode { get; } = new Key("android.flash.mode");
        public static Key ColorCorrectionMode { get; } = new Key("android.colorCorrection.mode");
        public static Key ColorCorrectionGains { get; } = new Key("android.colorCorrection.gains");
        public static Key JpegOrientation { get; } = new Key("android.jpeg.orientation");

        internal static IList<Key> AllKeys { get; } = new[]
        {
            ControlMode, ControlAfTrigger, ControlAfMode, ControlAfRegions, ControlAeMode, ControlAwbMode, EdgeMode,
            NoiseReductionMode, SensorSensitivity, SensorFrameDuration, SensorExposureTime, FlashMode,
            ColorCorrectionMode, ColorCorrectionGains, JpegOrientation,
        };

        internal CaptureRequest(Dictionary<string, Java.Lang.Object> values, List<Surface> targets)
        {
            Values = values;
            Targets = targets;
        }

        internal Dictionary<string, Java.Lang.Object> Values { get; }

        internal List<Surface> Targets { get; }

        public Java.Lang.Object Get(Key key) => Values.TryGetValue(key.Name, out var value) ? value : null;

        public class Builder : Java.Lang.Object
        {
            private readonly Dictionary<string, Java.Lang.Object> mValues = new Dictionary<string, Java.Lang.Object>();
            private readonly List<Surface> mTargets = new List<Surface>();

            internal Builder(CameraTemplate template)
            {
                Set(ControlMode, (int)Camera2.ControlMode.Auto);
                Set(ControlAfMode, (int)(template == CameraTemplate.Preview ? ControlAFMode.ContinuousPicture : ControlAFMode.Auto));
                Set(ControlAeMode, (int)ControlAEMode.On);
                Set(ControlAwbMode, (int)Camera2.ControlAwbMode.Auto);
                Set(FlashMode, (int)Camera2.FlashMode.Off);
            }

            public void AddTarget(Surface outputTarget) => mTargets.Add(outputTarget);

            public void RemoveTarget(Surface outputTarget) => mTargets.Remove(outputTarget);

            public void Set(Key key, object value) => mValues[key.Name] = Java.Lang.Object.Wrap(value);

            public Java.Lang.Object Get(Key key) => mValues.TryGetValue(key.Name, out var value) ? value : null;

            public CaptureRequest Build() => new CaptureRequest(new Dictionary<string, Java.Lang.Object>(mValues), new List<Surface>(mTargets));
        }
    }

    public class CaptureResult : Java.Lang.Object
    {
        public sealed class Key : Java.Lang.Object
        {
            internal Key(string name) => Name = name;
            public string Name { get; }
            public override string ToString() => "CaptureResult.Key(" + Name + ")";
        }

        public static Key ControlAfTrigger { get; } = new Key("android.control.afTrigger");
        public static Key ControlAfMode { get; } = new Key("android.control.afMode");
        /// <summary>
        /// No request sets this key, so Get returns null for it, while a real camera reports the
        /// focus state in its results; code that waits for focus to lock cannot rely on it here.
        /// </summary>
        public static Key ControlAfState { get; } = new Key("android.control.afState");
        public static Key ControlAeMode { get; } = new Key("android.control.aeMode");
        public static Key ControlAwbMode { get; } = new Key("android.control.awbMode");
        public static Key EdgeMode { get; } = new Key("android.edge.mode");
        public static Key NoiseReductionMode { get; } = new Key("android.noiseReduction.mode");
        public static Key SensorSensitivity { get; } = new Key("android.sensor.sensitivity");
        public static Key SensorFrameDuration { get; } = new Key("android.sensor.frameDuration");
        public static Key SensorExposureTime { get; } = new Key("android.sensor.exposureTime");
        public static Key FlashMode { get; } = new Key("android.flash.mode");

        internal static IList<Key> AllKeys { get; } = new[]
        {
            ControlAfTrigger, ControlAfMode, ControlAeMode, ControlAwbMode, EdgeMode, NoiseReductionMode,
            SensorSensitivity, SensorFrameDuration, SensorExposureTime, FlashMode,
        };

        internal CaptureResult(CaptureRequest request)
        {
            Request = request;
        }

        public CaptureRequest Request { get; }

        /// <summary>The camera applies what was asked: a result value is the request's value.</summary>
        public Java.Lang.Object Get(Key key) => Request.Values.TryGetValue(key.Name, out var value) ? value : null;
    }

    public class TotalCaptureResult : CaptureResult
    {
        internal TotalCaptureResult(CaptureRequest request) : base(request)
        {
        }
    }

    public class CameraDevice : Java.Lang.Object
    {
        private readonly StateCallback mCallback;
        private CameraCaptureSession mSession;

        internal CameraDevice(string id, StateCallback callback)
        {
            Id = id;
            mCallback = callback;
        }

        public string Id { get; }

        internal bool IsClosed { get; private set; }

        public CaptureRequest.Builder CreateCaptureRequest(CameraTemplate templateType)
        {
            if (IsClosed) throw new Java.Lang.IllegalStateException("CameraDevice was already closed");
            return new CaptureRequest.Builder(templateType);
        }

        /// <summary>Makes a new session (closing the one before) and tells the callback once it is configured.</summary>
        public void CreateCaptureSession(IList<Surface> outputs, CameraCaptureSession.StateCallback callback, Handler handler)
        {
            if (IsClosed) throw new Java.Lang.IllegalStateException("CameraDevice was already closed");
            mSession?.Close();
            var session = new CameraCaptureSession(this, outputs.ToList());
            mSession = session;
            (handler ?? new Handler(Looper.MainLooper)).Post(() =>
            {
                if (session.IsClosed) return;
                if (outputs.Count == 0) callback.OnConfigureFailed(session);
                else callback.OnConfigured(session);
            });
        }

        public void Close()
        {
            if (IsClosed) return;
            IsClosed = true;
            mSession?.Close();
            mSession = null;
            mCallback?.OnClosed(this);
        }

        public abstract class StateCallback : Java.Lang.Object
        {
            public abstract void OnOpened(CameraDevice camera);
            public abstract void OnDisconnected(CameraDevice camera);
            public abstract void OnError(CameraDevice camera, CameraError error);
            public virtual void OnClosed(CameraDevice camera) { }
        }
    }

    public class CameraCaptureSession : Java.Lang.Object
    {
        private readonly List<Surface> mOutputs;
        private readonly object mLock = new object();
        private Timer mRepeating;
        private long mFrameNumber;

        internal CameraCaptureSession(CameraDevice device, List<Surface> outputs)
        {
            Device = device;
            mOutputs = outputs;
        }

        public CameraDevice Device { get; }

        internal bool IsClosed { get; private set; }

        /// <summary>Takes one frame for the request's targets and reports it to the callback.</summary>
        public int Capture(CaptureRequest request, CaptureCallback listener, Handler handler)
        {
            Check(request);
            long frame = Interlocked.Increment(ref mFrameNumber);
            Deliver(request, listener, handler, frame, everyReader: true);
            return (int)frame;
        }

        /// <summary>Repeats the request (about five frames a second) until stopped or replaced.</summary>
        public int SetRepeatingRequest(CaptureRequest request, CaptureCallback listener, Handler handler)
        {
            Check(request);
            lock (mLock)
            {
                mRepeating?.Dispose();
                mRepeating = new Timer(_ =>
                {
                    if (IsClosed || Device.IsClosed) return;
                    Deliver(request, listener, handler, Interlocked.Increment(ref mFrameNumber), everyReader: false);
                }, null, 0, 200);
            }
            // Always 0, where Android returns a unique sequence id for each call.
            return 0;
        }

        public void StopRepeating()
        {
            lock (mLock)
            {
                mRepeating?.Dispose();
                mRepeating = null;
            }
        }

        public void Close()
        {
            if (IsClosed) return;
            IsClosed = true;
            StopRepeating();
        }

        private void Check(CaptureRequest request)
        {
            if (IsClosed || Device.IsClosed) throw new Java.Lang.IllegalStateException("Session has been closed; further changes are illegal.");
            if (request == null) throw new ArgumentNullException(nameof(request));
            if (request.Targets.Any(t => !mOutputs.Contains(t)))
                throw new ArgumentException("CaptureRequest contains unconfigured Input/Output Surface!");
        }

        private void Deliver(CaptureRequest request, CaptureCallback listener, Handler handler, long frameNumber, bool everyReader)
        {
            var target = handler ?? new Handler(Looper.MainLooper);
            long timestamp = DateTime.UtcNow.Ticks * 100;
            foreach (var surface in request.Targets)
            {
                var reader = surface.Reader;
                if (reader == null) continue;
                // Repeating frames skip readers that have no listener, so those readers stay
                // empty; on Android each target surface of the request gets every frame.
                if (!everyReader && !reader.HasListener) continue;
                reader.Produce(timestamp);
            }
            if (listener == null) return;
            target.Post(() =>
            {
                if (IsClosed) return;
                listener.OnCaptureStarted(this, request, timestamp, frameNumber);
                listener.OnCaptureCompleted(this, request, new TotalCaptureResult(request));
            });
        }

        public abstract class StateCallback : Java.Lang.Object
        {
            public abstract void OnConfigured(CameraCaptureSession session);
            public abstract void OnConfigureFailed(CameraCaptureSession session);
        }

        public abstract class CaptureCallback : Java.Lang.Object
        {
            public virtual void OnCaptureStarted(CameraCaptureSession session, CaptureRequest request, long timestamp, long frameNumber) { }
            public virtual void OnCaptureCompleted(CameraCaptureSession session, CaptureRequest request, TotalCaptureResult result) { }
        }
    }
}

namespace Android.Hardware.Camera2.Params
{
    public class MeteringRectangle : Java.Lang.Object
    {
        public MeteringRectangle(int x, int y, int width, int height, int meteringWeight)
        {
            X = x; Y = y; Width = width; Height = height; MeteringWeight = meteringWeight;
        }

        public int X { get; }
        public int Y { get; }
        public int Width { get; }
        public int Height { get; }
        public int MeteringWeight { get; }

        public override string ToString() => "(x:" + X + ", y:" + Y + ", w:" + Width + ", h:" + Height + ", wt:" + MeteringWeight + ")";
    }

    public class RggbChannelVector : Java.Lang.Object
    {
        public RggbChannelVector(float red, float greenEven, float greenOdd, float blue)
        {
            Red = red; GreenEven = greenEven; GreenOdd = greenOdd; Blue = blue;
        }

        public float Red { get; }
        public float GreenEven { get; }
        public float GreenOdd { get; }
        public float Blue { get; }

        public override string ToString() => "RggbChannelVector{R:" + Red + ", G_even:" + GreenEven + ", G_odd:" + GreenOdd + ", B:" + Blue + "}";
    }

    public class StreamConfigurationMap : Java.Lang.Object
    {
        private readonly Android.Util.Size[] mSizes;

        internal StreamConfigurationMap(Android.Util.Size[] sizes) => mSizes = sizes;

        public int[] GetOutputFormats() => new[] { (int)ImageFormatType.Jpeg, (int)ImageFormatType.Yuv420888 };

        /// <summary>
        /// The format and class are ignored, so every format lists the same three sizes, while
        /// Android gives the sizes for each format.
        /// </summary>
        public Android.Util.Size[] GetOutputSizes(int format) => (Android.Util.Size[])mSizes.Clone();

        public Android.Util.Size[] GetOutputSizes(Java.Lang.Class klass) => (Android.Util.Size[])mSizes.Clone();

        /// <summary>
        /// A fixed 30 frames a second for any format and size, although the repeating timer
        /// delivers a frame only about every 200 ms.
        /// </summary>
        public long GetOutputMinFrameDuration(int format, Android.Util.Size size) => 33_333_333L;
    }
}

namespace Android.Media
{
    /// <summary>Receives camera frames (JPEG) on its surface; the listener hears of each on its handler.</summary>
    public class ImageReader : Java.Lang.Object
    {
        private readonly Queue<Image> mImages = new Queue<Image>();
        private IOnImageAvailableListener mListener;
        private Handler mHandler;

        private ImageReader(int width, int height, ImageFormatType format, int maxImages)
        {
            Width = width;
            Height = height;
            ImageFormat = format;
            MaxImages = maxImages;
            Surface = new Surface(this);
        }

        public static ImageReader NewInstance(int width, int height, ImageFormatType format, int maxImages)
            => new ImageReader(width, height, format, maxImages);

        public int Width { get; }
        public int Height { get; }
        public ImageFormatType ImageFormat { get; }
        public int MaxImages { get; }
        public Surface Surface { get; private set; }

        internal bool HasListener { get { lock (mImages) return mListener != null; } }

        public void SetOnImageAvailableListener(IOnImageAvailableListener listener, Handler handler)
        {
            lock (mImages)
            {
                mListener = listener;
                mHandler = handler;
            }
        }

        internal void Produce(long timestamp)
        {
            IOnImageAvailableListener listener;
            Handler handler;
            lock (mImages)
            {
                if (Surface == null || mImages.Count >= MaxImages) return;
                var bytes = Android.Hardware.Camera2.CameraManager.Frame(Width, Height);
                if (bytes == null) return;
                mImages.Enqueue(new Image(bytes, Width, Height, ImageFormat, timestamp));
                listener = mListener;
                handler = mHandler;
            }
            if (listener != null) (handler ?? new Handler(Looper.MainLooper)).Post(() => listener.OnImageAvailable(this));
        }

        public Image AcquireNextImage()
        {
            lock (mImages) return mImages.Count > 0 ? mImages.Dequeue() : null;
        }

        public Image AcquireLatestImage()
        {
            lock (mImages)
            {
                Image latest = null;
                while (mImages.Count > 0) latest = mImages.Dequeue();
                return latest;
            }
        }

        public void Close()
        {
            lock (mImages)
            {
                mImages.Clear();
                mListener = null;
                Surface = null;
            }
        }

        public interface IOnImageAvailableListener : Android.Runtime.IJavaObject
        {
            void OnImageAvailable(ImageReader reader);
        }
    }

    public class Image : Java.Lang.Object
    {
        private readonly Plane[] mPlanes;

        internal Image(byte[] data, int width, int height, ImageFormatType format, long timestamp)
        {
            // One plane of JPEG bytes is made whatever the format, while on Android a Yuv420888
            // image has three planes of raw pixels.
            mPlanes = new[] { new Plane(data) };
            Width = width;
            Height = height;
            Format = format;
            Timestamp = timestamp;
        }

        public int Width { get; }
        public int Height { get; }
        public ImageFormatType Format { get; }
        public long Timestamp { get; }

        public Plane[] GetPlanes() => mPlanes;

        /// <summary>
        /// Does nothing; on Android Close frees the image for the reader, and using the image
        /// afterwards throws.
        /// </summary>
        public void Close()
        {
        }

        public class Plane : Java.Lang.Object
        {
            internal Plane(byte[] data) => Buffer = new Java.Nio.ByteBuffer(data);

            public Java.Nio.ByteBuffer Buffer { get; }
            public int PixelStride => 0;
            public int RowStride => 0;
        }
    }
}
