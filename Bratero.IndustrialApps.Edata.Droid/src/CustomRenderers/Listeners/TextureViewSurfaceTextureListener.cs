/*
 * Ties the camera to the life of the TextureView surface: it opens the camera once the surface is
 * available, updates the transform when the size changes, and stops the preview before releasing
 * the surface.
 */
using System;
using Android.Graphics;
using Android.Views;

namespace Bratero.IndustrialApps.Edata.Droid.CustomRenderers.Listeners
{
    public class TextureViewSurfaceTextureListener : Java.Lang.Object,
    TextureView.ISurfaceTextureListener
    {
        public RBICameraPageRenderer Parent { get; private set; }

        public TextureViewSurfaceTextureListener(RBICameraPageRenderer parent)
        {
            Parent = parent;
        }

        public void OnSurfaceTextureAvailable(SurfaceTexture surface, int width,
            int height)
        {
            // Opening waits for this callback because it needs the surface's pixel size.
            Parent.OpenCamera(width, height);
        }

        public void OnSurfaceTextureSizeChanged(SurfaceTexture surface,
            int width, int height)
        {
            // Only the transform is recomputed. The camera is not reopened.
            Parent.ConfigureTransform(width, height);
        }

        public void OnSurfaceTextureUpdated(SurfaceTexture surface)
        {
        }

        public bool OnSurfaceTextureDestroyed(SurfaceTexture surface)
        {
            try
            {
                // The null-conditional covers a surface destroyed before any capture session
                // existed. Repeating requests stop before the surface they draw into is released.
                Parent.CaptureSession?.StopRepeating();
                surface.Release();
            }
            catch (Exception e)
            {
            }
            // Returning true tells TextureView that nothing more will be drawn into this
            // SurfaceTexture, including when the try block failed.
            return true;
        }
    }
}
