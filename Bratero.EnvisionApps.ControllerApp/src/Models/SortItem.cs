/*
 * Holds one row of the alarm sort options. Only SorItemSelectedColor and SorItemSelectedIcon raise
 * PropertyChanged, through BindableBase.SetProperty, so a bound row restyles when either is set
 * later. SorItemID and SorItemName are plain auto-properties and raise no notification.
 */
using Xamarin.Forms;
using Prism.Mvvm;

namespace Bratero.EnvisionApps.ControllerApp.Models
{
    /// <summary>
    /// A row of the alarm sort options; the selected row shows its colour and icon.
    /// </summary>
    public class SortItem : BindableBase
    {
        Color sorItemSelectedColor;
        string sorItemSelectedIcon;

        public SortItem(int sorItemID, string sorItemName, Color sorItemSelectedColor, string sorItemSelectedIcon)
        {
            SorItemID = sorItemID;
            SorItemName = sorItemName;
            // The constructor writes the backing fields directly, so building an item raises no
            // PropertyChanged.
            this.sorItemSelectedColor = sorItemSelectedColor;
            this.sorItemSelectedIcon = sorItemSelectedIcon;
        }

        public int SorItemID { get; set; }

        public string SorItemName { get; set; }

        public Color SorItemSelectedColor
        {
            get => sorItemSelectedColor;
            set => SetProperty(ref sorItemSelectedColor, value);
        }

        public string SorItemSelectedIcon
        {
            get => sorItemSelectedIcon;
            set => SetProperty(ref sorItemSelectedIcon, value);
        }
    }
}
