/*
 * Lets the user build a list of radio stations in a WPF tab, edit or remove them, and export them
 * as JSON. Stations live in an observable collection bound to the station list. _currentStation
 * holds the selected index: selection changes set it, and NewRadioStation resets it to -1. Save
 * and Remove act only on that index. Add and Save check category, name and URL before touching
 * data, and export groups stations into the two fixed categories and writes them to a file the
 * user picks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using CysaTro.Localizations;
using JsonUtils;
using Microsoft.Win32;
using ResourceUtils;

namespace CysaTro.UI
{
  public partial class RadioStationsTab : UserControl
  {
    /// <summary>
    /// Stations point to these exact two objects, and DisplayRadioStation reselects the combo by
    /// that reference. Export relies on index 0 being the folk category and index 1 the internet
    /// one, and it overwrites their Stations lists on every run.
    /// </summary>
    private readonly IReadOnlyList<RadioCategory> _radioCategories = new List<RadioCategory>
    {
      new RadioCategory { CategoryName = RadioStationCategory.FolkPolish },
      new RadioCategory { CategoryName = RadioStationCategory.InternetPolish },
    };

    private ObservableCollection<RadioStation> _radioStations = new ObservableCollection<RadioStation>();

    /// <summary>
    /// A value of -1 means no station is selected. Save and Remove return early unless this is a
    /// valid index into _radioStations.
    /// </summary>
    private int _currentStation = -1;

    public RadioStationsTab()
    {
      InitializeComponent();
      InitializeRadioStationsTab();
    }

    private void InitializeRadioStationsTab()
    {
      CategoryListCombo.ItemsSource = _radioCategories;
      CategoryListCombo.DisplayMemberPath = "Name";
      CategoryListCombo.PreviewKeyUp += OnComboBoxKeyUp;

      RadioStationsList.ItemsSource = _radioStations;
      RadioStationsList.PreviewKeyUp += OnComboBoxKeyUp;
      RadioStationsList.SelectionChanged += StationSelected;
      RadioStationsList.Text = "Stacje radiowe";
      AddStationButton.Click += AddRadioStation;
      SaveStationButton.Click += SaveRadioStation;
      NewStationButton.Click += NewRadioStation;
      RemoveStationButton.Click += RemoveRadioStation;
      ExportStationsButton.Click += ExportRadioStations;

      // Both text fields take the language named by the localized input language code.
      var language = System.Windows.Markup.XmlLanguage.GetLanguage(Localizations.Strings.InputLanguageCode);
      StationNameField.Language = language;
      StationUrlField.Language = language;
    }

    private void StationSelected(object sender, SelectionChangedEventArgs e)
    {
      var index = RadioStationsList.SelectedIndex;

      // A cleared selection gives -1 and is ignored here, so _currentStation keeps its last value
      // until NewRadioStation resets it.
      if (index > -1)
      {
        _currentStation = index;
        DisplayRadioStation(_radioStations[index]);
      }
    }

    private void OnComboBoxKeyUp(object sender, KeyEventArgs e)
    {
      // Space opens or closes the drop-down. Marking the event handled stops further processing of
      // the key.
      if (sender is ComboBox comboBox && e.Key == Key.Space)
      {
        comboBox.IsDropDownOpen = !comboBox.IsDropDownOpen;
        e.Handled = true;
      }
    }

    private void ExportRadioStations(object sender, RoutedEventArgs e)
    {
      // An empty list is refused with an error box before any file dialog opens.
      if (!_radioStations.Any())
      {
        MessageBox.Show(Strings.RadioStationsListIsEmptyBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      var converter = new JsonConverter(MainWindow.ExceptionHandler);

      // Fresh lists on each export keep stations from piling up over repeated exports. A station
      // whose category name matches neither category is left out of the file.
      var folkPolishCategory = _radioCategories[0];
      folkPolishCategory.Stations = new List<RadioStation>();

      var internetCategory = _radioCategories[1];
      internetCategory.Stations = new List<RadioStation>();

      foreach (var station in _radioStations)
      {
        if (station.Category.CategoryName == RadioStationCategory.FolkPolish)
        {
          folkPolishCategory.Stations.Add(station);
        }
        else if (station.Category.CategoryName == RadioStationCategory.InternetPolish)
        {
          internetCategory.Stations.Add(station);
        }
      }

      var folkPolishSerialized = converter.Serialize(folkPolishCategory);
      var internetSerialized = converter.Serialize(internetCategory);
      // The two serialized categories are joined by hand into a two-element JSON array, giving
      // "[<folk>,<internet>]".
      var radioStations = $"[{folkPolishSerialized},{internetSerialized}]";

      var saveFileDialog = new SaveFileDialog
      {
        Filter = "JSON File|*.json",
        Title = Strings.ExportRadioStationsListWindowTitle,
        FileName = "radio",
      };

      var dialogResult = saveFileDialog.ShowDialog();

      // The file is written only when the dialog was confirmed and a file name was given.
      if (dialogResult == true && saveFileDialog.FileName != "")
      {
        System.IO.File.WriteAllText(saveFileDialog.FileName, radioStations);
      }
    }

    private void RemoveRadioStation(object sender, RoutedEventArgs e)
    {
      if (_currentStation < 0 || _currentStation >= _radioStations.Count)
      {
        return;
      }

      var confirmationResult = MessageBox.Show(
        string.Format(Strings.ConfirmRadioStationRemovalBoxPrompt, _radioStations[_currentStation].Name),
        Strings.ConfirmRemovalBoxTitle,
        MessageBoxButton.YesNo,
        MessageBoxImage.Question);

      if (confirmationResult == MessageBoxResult.Yes)
      {
        // The name is read before RemoveAt so the message can still show it. NewRadioStation then
        // clears the form and the selection, resets _currentStation to -1, and sets Export's state
        // from the remaining count.
        var stationName = _radioStations[_currentStation].Name;
        _radioStations.RemoveAt(_currentStation);
        NewRadioStation(sender, e);

        MessageBox.Show(string.Format(Strings.RadioStationRemovedPrompt, stationName),
          Strings.InfoBoxTitle,
          MessageBoxButton.OK,
          MessageBoxImage.Information);
      }
    }

    private void NewRadioStation(object sender, RoutedEventArgs e)
    {
      _currentStation = -1;
      RadioStationsList.SelectedItem = null;
      RadioStationsList.Items.Refresh();
      RadioStationsList.Text = "Stacje radiowe";

      StationNameField.Text = string.Empty;
      StationUrlField.Text = string.Empty;
      OldStyleCheck.IsChecked = false;
      CategoryListCombo.SelectedIndex = -1;

      SaveStationButton.IsEnabled = false;
      // This is always false here because _currentStation was just set to -1.
      RemoveStationButton.IsEnabled = _currentStation != -1;
      ExportStationsButton.IsEnabled = _radioStations.Count > 0;
    }

    private void SaveRadioStation(object sender, RoutedEventArgs e)
    {
      if (_currentStation < 0 || _currentStation >= _radioStations.Count)
      {
        return;
      }

      // These are the same checks as in AddRadioStation, so an edit can't leave a station without
      // a category, name or URL.
      if (CategoryListCombo.SelectedItem == null)
      {
        MessageBox.Show(Strings.NoRadioStationCategoryBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      if (string.IsNullOrWhiteSpace(StationNameField.Text))
      {
        MessageBox.Show(Strings.NoRadioStationNameBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      if (string.IsNullOrWhiteSpace(StationUrlField.Text))
      {
        MessageBox.Show(Strings.NoRadioStationUrlBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      // The station object is changed in place. ObservableCollection does not report changes to an
      // item's properties, which is why Items.Refresh follows.
      _radioStations[_currentStation].Name = StationNameField.Text;
      _radioStations[_currentStation].Url = StationUrlField.Text;
      _radioStations[_currentStation].OldStyle = OldStyleCheck.IsChecked ?? false;
      _radioStations[_currentStation].Category = (RadioCategory)CategoryListCombo.SelectedItem;

      RadioStationsList.Items.Refresh();
      // Clearing the selection raises StationSelected with -1, which is ignored. Setting
      // SelectedItem again selects the edited station, which raises it with the same index and
      // redisplays the saved values.
      RadioStationsList.SelectedIndex = -1;
      RadioStationsList.SelectedItem = _radioStations[_currentStation];

      MessageBox.Show(string.Format(Strings.RadioStationEditedPrompt, _radioStations[_currentStation].Name),
        Strings.InfoBoxTitle,
        MessageBoxButton.OK,
        MessageBoxImage.Information);
    }

    private void DisplayRadioStation(RadioStation station)
    {
      StationNameField.Text = station.Name;
      StationUrlField.Text = station.Url;
      OldStyleCheck.IsChecked = station.OldStyle;
      CategoryListCombo.SelectedItem = station.Category;

      // Both buttons are enabled only while a station is selected, since DisplayRadioStation is
      // reached from StationSelected after _currentStation is set.
      SaveStationButton.IsEnabled = _currentStation != -1;
      RemoveStationButton.IsEnabled = _currentStation != -1;
    }

    private void AddRadioStation(object sender, RoutedEventArgs e)
    {
      if (CategoryListCombo.SelectedItem == null)
      {
        MessageBox.Show(Strings.NoRadioStationCategoryBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      if (string.IsNullOrWhiteSpace(StationNameField.Text))
      {
        MessageBox.Show(Strings.NoRadioStationNameBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      if (string.IsNullOrWhiteSpace(StationUrlField.Text))
      {
        MessageBox.Show(Strings.NoRadioStationUrlBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
        return;
      }

      var stationName = StationNameField.Text;
      var stationUrl = StationUrlField.Text;
      var oldStyle = OldStyleCheck.IsChecked ?? false;
      var stationCategory = (RadioCategory)CategoryListCombo.SelectedItem;

      // The new station is appended to the end, and neither the selection nor _currentStation
      // changes, so the form keeps the entered values.
      var station = new RadioStation { Name = stationName, Url = stationUrl, OldStyle = oldStyle, Category = stationCategory };
      _radioStations.Add(station);

      // Export becomes available once the list holds at least one station.
      ExportStationsButton.IsEnabled = _radioStations.Count > 0;

      MessageBox.Show(string.Format(Strings.RadioStationAddedPrompt, stationName), Strings.InfoBoxTitle, MessageBoxButton.OK, MessageBoxImage.Information);
    }
  }
}
