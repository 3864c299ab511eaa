/*
 * Fills a combo box with library license entries and shows the chosen entry's license text in a
 * text field. Pressing Space opens or closes the combo box's dropdown.
 */
using System.Windows.Controls;
using System.Windows.Input;

using CysaTro.Models;

namespace CysaTro.UI
{
    /// <summary>
    /// Interaction logic for AcknowledgementsTab.xaml
    /// </summary>
    public partial class AcknowledgementsTab : UserControl
    {
        public AcknowledgementsTab()
        {
            InitializeComponent();

            InitializeAcknowledgementsTab();
        }

        private void InitializeAcknowledgementsTab()
        {
            // License.Licenses supplies the items, so SelectedItem is cast back to License in
            // LibrarySelected.
            LibraryListCombo.ItemsSource = License.Licenses;

            LibraryListCombo.PreviewKeyUp += OnComboBoxKeyUp;
            LibraryListCombo.SelectionChanged += LibrarySelected;
        }

        private void LibrarySelected(object sender, SelectionChangedEventArgs e)
        {
            var library = LibraryListCombo.SelectedItem;

            // The selection can be null when it is cleared, and the text field then keeps its
            // previous content.
            if (library == null)
                return;

            var license = (License) library;

            LicenseContentField.Text = license.LicenseText;
        }

        private void OnComboBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (sender is ComboBox comboBox && e.Key == Key.Space)
            {
                comboBox.IsDropDownOpen = !comboBox.IsDropDownOpen;
                // Marking the key handled stops further processing of this Space press by the
                // control or its parents.
                e.Handled = true;
            }
        }
    }
}
