/*
 * Edits an in-memory list of podcast RSS channels and exports it as a JSON array grouped by
 * category. Picking a row in the channel list loads that channel into the form and records its
 * index in _currentChannel. Save and Remove act on the channel at that index, while Add appends a
 * new channel built from the form. NewPodcast clears the form and resets the index to -1, which
 * disables Save and Remove. Export attaches each channel to its category object, serializes every
 * category and writes the result to a file the user chooses.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;

using CysaTro.Localizations;
using CysaTro.Models;

using JsonUtils;

using Microsoft.Win32;

using ResourceUtils;

namespace CysaTro.UI
{
    /// <summary>
    /// Interaction logic for PodcastChannelsTab.xaml
    /// </summary>
    public partial class PodcastChannelsTab : UserControl
    {
        /// <summary>
        /// These nine category objects are shared. Channels point at them through Category, and
        /// ExportPodcasts rebuilds their Channels lists on each export.
        /// </summary>
        private readonly IReadOnlyList<RSSCategory> _rssCategories = new List<RSSCategory>()
        {
            new RSSCategory() { CategoryName = RSSChannelCategory.Business2 },
            new RSSCategory() { CategoryName = RSSChannelCategory.Comedy },
            new RSSCategory() { CategoryName = RSSChannelCategory.Education },
            new RSSCategory() { CategoryName = RSSChannelCategory.Entertainment },
            new RSSCategory() { CategoryName = RSSChannelCategory.Messages },
            new RSSCategory() { CategoryName = RSSChannelCategory.Music2 },
            new RSSCategory() { CategoryName = RSSChannelCategory.News },
            new RSSCategory() { CategoryName = RSSChannelCategory.Scifi },
            new RSSCategory() { CategoryName = RSSChannelCategory.Sports }
        };
        
        /// <summary>
        /// Bound to PodcastsChannelsList, so Add and RemoveAt update the list. Edits to a channel's
        /// properties are redrawn by the Items.Refresh call in SavePodcast.
        /// </summary>
        private ObservableCollection<RSSChannel> _podcasts = new ObservableCollection<RSSChannel>();

        /// <summary>
        /// Index in _podcasts of the channel being edited, or -1 for none. ChannelSelected sets it,
        /// NewPodcast resets it, and Save and Remove bounds-check it before use.
        /// </summary>
        private int _currentChannel = -1;
        
        public PodcastChannelsTab()
        {
            InitializeComponent();

            InitializePodcastsChannelsTab();
        }

        private void InitializePodcastsChannelsTab()
        {
            CategoryListCombo.ItemsSource = _rssCategories;
            CategoryListCombo.DisplayMemberPath = "Name";
            CategoryListCombo.PreviewKeyUp += OnComboBoxKeyUp;

            LanguagesCombo.ItemsSource = LanguageModel.Languages;
            LanguagesCombo.DisplayMemberPath = "Name";
            LanguagesCombo.PreviewKeyUp += OnComboBoxKeyUp;

            PodcastsChannelsList.ItemsSource = _podcasts;
            // The same key handler is attached here, but it only acts when the sender is a
            // ComboBox.
            PodcastsChannelsList.PreviewKeyUp += OnComboBoxKeyUp;
            PodcastsChannelsList.SelectionChanged += ChannelSelected;
            
            // Filters typed input so the count field accepts digits only.
            PagingCountField.PreviewTextInput += NumberValidationTextBox;

            AddChannelButton.Click += AddPodcast;
            NewChannelButton.Click += NewPodcast;
            SaveChannelButton.Click += SavePodcast;
            RemoveChannelButton.Click += RemovePodcast;
            ExportChannelsButton.Click += ExportPodcasts;

            // Text fields take the input language named by the localized
            // Strings.InputLanguageCode.
            var appLanguage = XmlLanguage.GetLanguage(Strings.InputLanguageCode);

            RssTitleField.Language = appLanguage;
            RssUrlField.Language = appLanguage;
            PagingFieldField.Language = appLanguage;
            PagingCountField.Language = appLanguage;
        }

        private void ChannelSelected(object sender, SelectionChangedEventArgs e)
        {
            var channelIndex = PodcastsChannelsList.SelectedIndex;

            // SelectedIndex is -1 when the selection is cleared, for example by NewPodcast or by
            // SavePodcast. Returning early keeps _currentChannel as it was.
            if (channelIndex <= -1)
                return;

            _currentChannel = channelIndex;
            DisplayRssChannel(_podcasts[channelIndex]);
        }

        private void RemovePodcast(object sender, RoutedEventArgs e)
        {
            if (_currentChannel < 0 || _currentChannel >= _podcasts.Count)
                return;

            var messageBoxResult = MessageBox.Show(
                string.Format(Strings.ConfirmPodcastChannelRemovalBoxPrompt, _podcasts[_currentChannel].Name),
                Strings.ConfirmRemovalBoxTitle, MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (messageBoxResult != MessageBoxResult.Yes)
                return;

            // The name is read before RemoveAt so it can still be shown in the confirmation
            // message.
            var channelTitle = _podcasts[_currentChannel].Name;

            _podcasts.RemoveAt(_currentChannel);

            // Resetting the form sets _currentChannel to -1. Without this, the index would point
            // at the channel that moved into the removed slot. It also updates the Export button.
            NewPodcast(sender, e);

            MessageBox.Show(string.Format(Strings.PodcastChannelRemovedPrompt, channelTitle), Strings.InfoBoxTitle,
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void NewPodcast(object sender, RoutedEventArgs e)
        {
            _currentChannel = -1;

            PodcastsChannelsList.SelectedItem = null;
            PodcastsChannelsList.Items.Refresh();

            RssTitleField.Text = string.Empty;

            RssUrlField.Text = string.Empty;
            PagingCheck.IsChecked = false;
            PositionalPagingCheck.IsChecked = false;
            PagingFieldField.Text = string.Empty;
            PagingCountField.Text = string.Empty;

            CategoryListCombo.SelectedIndex = -1;
            LanguagesCombo.SelectedIndex = -1;

            // _currentChannel was just set to -1, so both buttons end up disabled here.
            SaveChannelButton.IsEnabled = _currentChannel != -1;
            RemoveChannelButton.IsEnabled = _currentChannel != -1;

            ExportChannelsButton.IsEnabled = _podcasts.Count > 0;
        }
        
        private void DisplayRssChannel(RSSChannel channel)
        {
            RssTitleField.Text = channel.Title;

            RssUrlField.Text = channel.Url;
            PagingCheck.IsChecked = channel.Paging;
            PositionalPagingCheck.IsChecked = channel.Position;
            PagingFieldField.Text = channel.ParameterName;
            PagingCountField.Text = $"{channel.Count}";

            // Category was taken from CategoryListCombo.SelectedItem, an element of
            // _rssCategories, so the same object is found among the combo's items.
            CategoryListCombo.SelectedItem = channel.Category;

            // Channels store only the language code. The matching LanguageModel is looked up, and
            // a code with no match gives null, which clears the combo selection.
            var language = LanguageModel.Languages.FirstOrDefault(l => l.Code == channel.Language);
            LanguagesCombo.SelectedItem = language;

            SaveChannelButton.IsEnabled = _currentChannel != -1;
            RemoveChannelButton.IsEnabled = _currentChannel != -1;
        }

        private void AddPodcast(object sender, RoutedEventArgs e)
        {
            if (CategoryListCombo.SelectedItem == null)
            {
                MessageBox.Show(Strings.NoPodcastChannelCategoryBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(RssTitleField.Text))
            {
                MessageBox.Show(Strings.NoPodcastChannelTitleBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(RssUrlField.Text))
            {
                MessageBox.Show(Strings.NoPodcastChannelUrlBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            if (LanguagesCombo.SelectedItem == null)
            {
                MessageBox.Show(Strings.NoPodcastChannelLanguagePrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            // The paging field name and count are required only when both boxes are checked. With
            // only PagingCheck checked, both fields may stay empty.
            if (PagingCheck.IsChecked == true && PositionalPagingCheck.IsChecked == true)
            {
                if (string.IsNullOrWhiteSpace(PagingFieldField.Text))
                {
                    MessageBox.Show(Strings.NoPagingFieldNamePrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                if (string.IsNullOrWhiteSpace(PagingCountField.Text))
                {
                    MessageBox.Show(Strings.NoPagingElementsCountPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }
            }

            var title = RssTitleField.Text;
            var url = RssUrlField.Text;
            var paging = PagingCheck.IsChecked ?? false;
            var position = PositionalPagingCheck.IsChecked ?? false;
            var field = PagingFieldField.Text;

            // An empty or unparsable count becomes 0. Digit-only input can still be too large for
            // int, for example "99999999999", which also becomes 0.
            if (!int.TryParse(PagingCountField.Text, out var elements))
                elements = 0;

            // Both selections were checked for null above, so these casts see objects of the bound
            // item types.
            var language = ((LanguageModel) LanguagesCombo.SelectedItem).Code;
            var category = (RSSCategory) CategoryListCombo.SelectedItem;

            var channel = new RSSChannel()
            {
                Title = title,
                Url = url,
                Paging = paging,
                Language = language,
                Category = category,
                Position = position,
                ParameterName = field,
                Count = elements
            };

            // Appending leaves _currentChannel and the form unchanged, so pressing Add again adds
            // another channel with the same values.
            _podcasts.Add(channel);

            ExportChannelsButton.IsEnabled = _podcasts.Count > 0;

            MessageBox.Show(string.Format(Strings.PodcastChannelAddedPrompt, title), Strings.InfoBoxTitle,
                MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void SavePodcast(object sender, RoutedEventArgs e)
        {
            // Saving only works on an existing channel chosen from the list.
            if (_currentChannel < 0 || _currentChannel >= _podcasts.Count)
                return;

            if (CategoryListCombo.SelectedItem == null)
            {
                MessageBox.Show(Strings.NoPodcastChannelCategoryBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(RssTitleField.Text))
            {
                MessageBox.Show(Strings.NoPodcastChannelTitleBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(RssUrlField.Text))
            {
                MessageBox.Show(Strings.NoPodcastChannelUrlBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            if (LanguagesCombo.SelectedItem == null)
            {
                MessageBox.Show(Strings.NoPodcastChannelLanguagePrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            // Same validation rules as AddPodcast.
            if (PagingCheck.IsChecked == true && PositionalPagingCheck.IsChecked == true)
            {
                if (string.IsNullOrWhiteSpace(PagingFieldField.Text))
                {
                    MessageBox.Show(Strings.NoPagingFieldNamePrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }

                if (string.IsNullOrWhiteSpace(PagingCountField.Text))
                {
                    MessageBox.Show(Strings.NoPagingElementsCountPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                        MessageBoxImage.Error);
                    return;
                }
            }

            // Changes the existing object in place. The collection itself does not change.
            _podcasts[_currentChannel].Title = RssTitleField.Text;
            _podcasts[_currentChannel].Url = RssUrlField.Text;
            _podcasts[_currentChannel].Paging = PagingCheck.IsChecked ?? false;
            _podcasts[_currentChannel].Position = PositionalPagingCheck.IsChecked ?? false;
            _podcasts[_currentChannel].ParameterName = PagingFieldField.Text;

            if (!int.TryParse(PagingCountField.Text, out var elements))
                elements = 0;

            _podcasts[_currentChannel].Count = elements;

            _podcasts[_currentChannel].Language = ((LanguageModel) LanguagesCombo.SelectedItem).Code;
            _podcasts[_currentChannel].Category = (RSSCategory) CategoryListCombo.SelectedItem;

            // Refresh redraws changed titles. Clearing and then re-setting the selection raises
            // ChannelSelected twice: first with -1, which it ignores, then with the edited
            // channel's index, which reloads the form.
            PodcastsChannelsList.Items.Refresh();
            PodcastsChannelsList.SelectedIndex = -1;
            PodcastsChannelsList.SelectedItem = _podcasts[_currentChannel];

            MessageBox.Show(string.Format(Strings.PodcastChannelEditedPrompt, _podcasts[_currentChannel].Title),
                Strings.InfoBoxTitle, MessageBoxButton.OK, MessageBoxImage.Asterisk);
        }

        private void ExportPodcasts(object sender, RoutedEventArgs e)
        {
            if (!_podcasts.Any())
            {
                MessageBox.Show(Strings.PodcastChannelsListIsEmptyBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK,
                    MessageBoxImage.Error);
                return;
            }

            // Serialization errors are passed to MainWindow.ExceptionHandler.
            var jsonSerializer = new JsonConverter(MainWindow.ExceptionHandler);

            var categories = new List<RSSCategory>();

            foreach (var category in _rssCategories)
            {
                // New lists on each export keep a second export from listing the same channels
                // twice.
                category.Channels = new List<RSSChannel>();
                categories.Add(category);
            }

            foreach (var channel in _podcasts)
            {
                // A channel appears in the output under the shared category object it references,
                // so categories with no channels are exported with empty lists.
                channel.Category.Channels.Add(channel);
            }

            // Builds the JSON array by hand. With the nine categories the builder holds
            // "[c1,...,c9," before the trailing comma is removed and "]" is appended.
            var builder = new StringBuilder("[");
            foreach (var cat in categories)
            {
                var buffer = jsonSerializer.Serialize(cat);
                builder.Append(buffer).Append(",");
            }

            // The length is 1 only when nothing was appended, and then the result is "[]".
            if (builder.Length > 1)
                builder.Remove(builder.Length - 1, 1);

            builder.Append("]");

            var output = builder.ToString();

            var saveFileDialog = new SaveFileDialog()
            {
                Filter = "JSON File|*.json",
                Title = Strings.ExportPodcastChannelsListWindowTitle,
                FileName = "podcasts"
            };
            var dialogResult = saveFileDialog.ShowDialog();

            // Writes only when the user confirms with a file name, replacing any existing file at
            // that path.
            if (dialogResult == true && saveFileDialog.FileName != "")
            {
                File.WriteAllText(saveFileDialog.FileName, output);
            }
        }

        private void OnComboBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (sender is ComboBox comboBox && e.Key == Key.Space)
            {
                comboBox.IsDropDownOpen = !comboBox.IsDropDownOpen;
                e.Handled = true;
            }
        }

        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            var regex = new Regex("[^0-9]+");
            // The pattern matches any non-digit, so input such as "-" or "a" is rejected while "5"
            // passes. Pasted text does not go through this event.
            e.Handled = regex.IsMatch(e.Text);
        }
    }
}
