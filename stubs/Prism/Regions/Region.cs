// Stand-in for Prism 4's regions, which no package serves here.
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace Microsoft.Practices.Prism.Regions
{
    /// <summary>
    /// Shows its views in the element that named it: a ContentControl shows the active view, an
    /// ItemsControl lists them all and a Selector selects the active one.
    /// </summary>
    public class Region : IRegion
    {
        private readonly DependencyObject element;
        private readonly Dictionary<string, object> namedViews = new Dictionary<string, object>();

        public Region(DependencyObject element)
        {
            this.element = element;
        }

        public void Add(object view, string viewName)
        {
            if (viewName != null)
            {
                // A duplicate name throws ArgumentException from the dictionary here, where
                // Prism's Region throws InvalidOperationException.
                this.namedViews.Add(viewName, view);
            }
            var itemsControl = this.element as ItemsControl;
            if (itemsControl != null)
            {
                itemsControl.Items.Add(view);
            }
        }

        public object GetView(string viewName)
        {
            object view;
            this.namedViews.TryGetValue(viewName, out view);
            return view;
        }

        public void Activate(object view)
        {
            var contentControl = this.element as ContentControl;
            if (contentControl != null)
            {
                contentControl.Content = view;
            }
            var selector = this.element as Selector;
            if (selector != null)
            {
                selector.SelectedItem = view;
            }
        }

        /// <summary>
        /// A view that the region doesn't hold is ignored here, where Prism's Region throws an
        /// ArgumentException.
        /// </summary>
        public void Remove(object view)
        {
            foreach (string viewName in this.namedViews.Where(namedView => namedView.Value == view).Select(namedView => namedView.Key).ToList())
            {
                this.namedViews.Remove(viewName);
            }
            var itemsControl = this.element as ItemsControl;
            if (itemsControl != null)
            {
                itemsControl.Items.Remove(view);
            }
            var contentControl = this.element as ContentControl;
            if (contentControl != null && contentControl.Content == view)
            {
                contentControl.Content = null;
            }
        }
    }
}
