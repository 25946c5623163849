/*
 * One flyout menu entry: its title text, its icon source and the page Type to open.
 */
using System;

namespace Bratero.IndustrialApps.Library.AppCore.Models
{
    public class FlyoutMenuItem
    {
        public string Title { get; set; }
        public string IconSource { get; set; }
        public Type TargetPage { get; set; }
    }
}
