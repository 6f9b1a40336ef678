// Stand-in for Prism 4's RegionManager, which no package serves here.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using CommonServiceLocator;

namespace Microsoft.Practices.Prism.Regions
{
    public class RegionManager : IRegionManager
    {
        /// <summary>
        /// Set in XAML on the element that shows a region's views.
        /// </summary>
        public static readonly DependencyProperty RegionNameProperty =
            DependencyProperty.RegisterAttached("RegionName", typeof(string), typeof(RegionManager));

        private readonly Dictionary<string, IRegion> regions = new Dictionary<string, IRegion>();
        private readonly List<KeyValuePair<string, Type>> registeredViews = new List<KeyValuePair<string, Type>>();

        public static string GetRegionName(DependencyObject element)
        {
            return (string)element.GetValue(RegionNameProperty);
        }

        public static void SetRegionName(DependencyObject element, string regionName)
        {
            element.SetValue(RegionNameProperty, regionName);
        }

        public IDictionary<string, IRegion> Regions
        {
            get { return this.regions; }
        }

        public void RegisterViewWithRegion(string regionName, Type viewType)
        {
            this.registeredViews.Add(new KeyValuePair<string, Type>(regionName, viewType));
            IRegion region;
            if (this.regions.TryGetValue(regionName, out region))
            {
                AddRegisteredView(region, viewType);
            }
        }

        /// <summary>
        /// Makes the region that the element names, with the views already registered for it.
        /// </summary>
        public void AddRegion(string regionName, DependencyObject element)
        {
            var region = new Region(element);
            this.regions.Add(regionName, region);
            foreach (var registration in this.registeredViews.Where(registration => registration.Key == regionName))
            {
                AddRegisteredView(region, registration.Value);
            }
        }

        private static void AddRegisteredView(IRegion region, Type viewType)
        {
            object view = ServiceLocator.Current.GetInstance(viewType);
            region.Add(view, null);
            // Every registered view is activated as it is added, so a ContentControl region shows
            // the last one registered. Prism's ContentControl adapter activates an added view only
            // when none is active.
            region.Activate(view);
        }
    }
}
