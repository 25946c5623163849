/*
 * Groups data grid rows by context point name, and orders the groups by sequence number instead of
 * alphabetically. The lookup builds one DMGroup per distinct name when it is constructed, and
 * GetKey returns that shared instance for each row; the grid then sorts these groups through
 * DMGroup.CompareTo.
 */
using System.Collections.ObjectModel;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using System.Collections.Generic;
using Telerik.Maui.Controls.Data;
using System;
using Bratero.Industrial.Mobile.Edata.Edata.Models;
using Telerik.Maui.Controls.DataGrid;
using Bratero.Industrial.Mobile.Edata.Edata.ViewModels;
using Editor = Microsoft.Maui.Controls.Editor;
using Switch = Microsoft.Maui.Controls.Switch;
using System.ComponentModel;

namespace Bratero.Industrial.Mobile.Edata.Edata.Views
{
    public partial class SamplesEntryPage : ContentPage
    {
        #region Variables
        private static readonly object lockObject = new object();
        #endregion
        private class CustomIKeyLookup : IKeyLookup
        {
            private Dictionary<string, DMGroup> groupsDict = new Dictionary<string, DMGroup>();

            public CustomIKeyLookup(ObservableCollection<ContextPointAndMeasurement> items)
            {
                foreach (ContextPointAndMeasurement item in items)
                {
                    // The first item for a name sets the group index; for example, items "A" with
                    // sequence 3 and then "A" with sequence 1 give group A an index of 3.
                    if (!groupsDict.ContainsKey(item.ContextPointName))
                    {
                        DMGroup group = new DMGroup()
                        {
                            Key = item.ContextPointName,
                            GroupIndex = item.SequenceNumber,
                        };

                        groupsDict[item.ContextPointName] = group;
                    }
                }
            }
            public object GetKey(object instance)
            {
                var dm = instance as ContextPointAndMeasurement;
                if (dm == null)
                {
                    throw new Exception();
                }

                // A name that was not present when the lookup was built throws
                // KeyNotFoundException here.
                var group = this.groupsDict[dm.ContextPointName];
                return group;
            }
        }

        private class DMGroup : IComparable
        {
            public string Key { get; set; }

            public int GroupIndex { get; set; }

            public int CompareTo(object obj)
            {
                var otherGroup = obj as DMGroup;
                if (otherGroup != null)
                {
                    // Groups sort by ascending GroupIndex only, so two names with the same index
                    // compare as equal.
                    return this.GroupIndex.CompareTo(otherGroup.GroupIndex);
                }
                return 0;
            }
        }
    }
}
