/*
 * Builds the header control for each editor tab and lets that header close its editor.
 * HeaderGenerator turns a bound item into a new TabHeader whose DataContext is that item. The
 * header's close command then asks EditorManager to close the editor named by the header's
 * EditorName text.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using SoaSE_Mod_Editor.EditorCore;
using SoaSE_Mod_Editor.ProjectManagement;
using CommonServiceLocator;

namespace SoaSE_Mod_Editor.Shell
{
    [ValueConversion(typeof(object), typeof(TabHeader))]
    public class HeaderGenerator : IValueConverter
    {

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // A new control is made on each call, so no two tabs share a header.
            TabHeader tabHeader = new TabHeader();
            tabHeader.DataContext = value;
            return tabHeader;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            // This converter works only one way; binding a value back from the header throws.
            throw new NotImplementedException();
        }

        #endregion
    }

    /// <summary>
    /// Interaction logic for TabHeader.xaml
    /// </summary>
    public partial class TabHeader : UserControl
    {
        public TabHeader()
        {
            InitializeComponent();
        }

        private void CloseExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            // The editor is looked up by the text shown in EditorName, so that text must match the
            // name EditorManager holds for the editor.
            ServiceLocator.Current.GetInstance<EditorManager>().CloseEditor(EditorName.Text);
        }
    }
}
