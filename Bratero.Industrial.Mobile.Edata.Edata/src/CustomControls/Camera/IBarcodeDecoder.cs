/*
 * Sets decode options through SetDecodeOptions and turns an Android Bitmap into decoded barcode
 * text.
 */
namespace Bratero.Industrial.Mobile.Edata.Edata.CustomControls.Camera
{
    public interface IBarcodeDecoder
    {
        public void SetDecodeOptions(BarcodeDecodeOptions options);
        public string Decode(Android.Graphics.Bitmap data);
    }
}
