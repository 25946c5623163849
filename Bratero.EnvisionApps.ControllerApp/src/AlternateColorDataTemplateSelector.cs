/*
 * Picks one of two data templates for each list item by whether the item's position in the
 * containing ListView's items source is even or odd, so rows alternate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;

namespace Bratero.EnvisionApps.ControllerApp
{
    public class AlternateColorDataTemplateSelector : DataTemplateSelector
    {

        public DataTemplate EvenTemplate { get; set; }
        public DataTemplate UnevenTemplate { get; set; }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            ListView list = container as ListView;
            // Positions 0 and 2 get EvenTemplate, and 1 and 3 get UnevenTemplate. An item that is
            // not found gives IndexOf -1, and -1 % 2 is -1, so it also gets UnevenTemplate.
            if (list != null)
            {
                //cast to list to get the item's index.
                if ((list.ItemsSource as IList).IndexOf(item) % 2 != 0)
                {
                    return UnevenTemplate;
                }
                else
                {
                    return EvenTemplate;
                }
            }
            return UnevenTemplate;
        }
    }
}
