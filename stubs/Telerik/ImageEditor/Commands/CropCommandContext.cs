// Stand-in for Telerik UI for Xamarin: Telerik.XamarinForms.ImageEditor.Commands.CropCommandContext
// (assembly Telerik.XamarinForms.ImageEditor): the region, in image pixels, that a crop keeps.
using Xamarin.Forms;

namespace Telerik.XamarinForms.ImageEditor.Commands
{
    public class CropCommandContext
    {
        public Rectangle Bounds { get; set; }
    }
}
