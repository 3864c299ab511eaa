/*
 * Code-behind for a tab that edits an in-memory list of RSS channels and exports it as JSON
 * grouped by category. The form fields, the channel list and a fixed set of category objects are
 * wired together in InitializeRSSChannelsTab. _currentChannel is the state shared by the handlers:
 * ChannelSelected sets it, SaveRssChannel and RemoveRssChannel act only while it points into the
 * list, and NewRssChannel resets it to -1. AddRssChannel and SaveRssChannel run the same
 * validation before building or overwriting a channel. ExportRssChannels rebuilds each category's
 * channel list from scratch before serializing.
 */
using CysaTro.Localizations;
using CysaTro.Models;
using JsonUtils;
using ResourceUtils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Markup;
using Microsoft.Win32;
using System.IO;

namespace CysaTro.UI
{
    public partial class RssChannelsTab : UserControl
    {
        /// <summary>
        /// Bound as the list's ItemsSource, so Add and RemoveAt show up in the list at once; edits
        /// to a channel's properties are followed by Items.Refresh to redraw it.
        /// </summary>
        private ObservableCollection<RSSChannel> _rssChannels = new ObservableCollection<RSSChannel>();
        /// <summary>
        /// The same category instances are the combo's items and the values stored in each
        /// channel's Category, which lets DisplayRssChannel reselect a channel's category and lets
        /// export collect channels under their category.
        /// </summary>
        private readonly IReadOnlyList<RSSCategory> _rssCategories = new List<RSSCategory>() {
            new RSSCategory() { CategoryName = RSSChannelCategory.SportFootball},
            new RSSCategory() { CategoryName = RSSChannelCategory.SportBasketball},
            new RSSCategory() { CategoryName = RSSChannelCategory.SportOlympics},
            new RSSCategory() { CategoryName = RSSChannelCategory.SportGeneral},
            new RSSCategory() { CategoryName = RSSChannelCategory.General},
            new RSSCategory() { CategoryName = RSSChannelCategory.Science},
            new RSSCategory() { CategoryName = RSSChannelCategory.Business},
            new RSSCategory() { CategoryName = RSSChannelCategory.Tourism},
            new RSSCategory() { CategoryName = RSSChannelCategory.Lifestyle},
        };
        /// <summary>
        /// -1 means no channel is being edited; it is also the state after New or Remove.
        /// </summary>
        private int _currentChannel = -1;

        public RssChannelsTab()
        {
            InitializeComponent();
            InitializeRSSChannelsTab();
        }

        private void InitializeRSSChannelsTab()
        {
            CategoryListCombo.ItemsSource = _rssCategories;
            CategoryListCombo.DisplayMemberPath = "Name";
            // Space toggles the drop-down of the combo boxes through this shared handler.
            CategoryListCombo.PreviewKeyUp += OnComboBoxKeyUp;

            LanguagesCombo.ItemsSource = LanguageModel.Languages;
            LanguagesCombo.DisplayMemberPath = nameof(LanguageModel.Name);
            LanguagesCombo.PreviewKeyUp += OnComboBoxKeyUp;

            RssChannelsList.ItemsSource = _rssChannels;
            // The handler acts only when its sender is a ComboBox.
            RssChannelsList.PreviewKeyUp += OnComboBoxKeyUp;
            RssChannelsList.SelectionChanged += ChannelSelected;

            // Only digits can be typed into the count field; see NumberValidationTextBox.
            PagingCountField.PreviewTextInput += NumberValidationTextBox;

            AddChannelButton.Click += AddRssChannel;
            NewChannelButton.Click += NewRssChannel;
            SaveChannelButton.Click += SaveRssChannel;
            RemoveChannelButton.Click += RemoveRssChannel;
            ExportChannelsButton.Click += ExportRssChannels;

            // All four text fields share one XmlLanguage built from the localized input language
            // code.
            var language = XmlLanguage.GetLanguage(Strings.InputLanguageCode);
            RssTitleField.Language = language;
            RssUrlField.Language = language;
            PagingFieldField.Language = language;
            PagingCountField.Language = language;
        }

        /// <summary>
        /// SelectionChanged also fires when the selection is cleared, as NewRssChannel and
        /// SaveRssChannel do; the early return keeps _currentChannel unchanged in that case.
        /// </summary>
        private void ChannelSelected(object sender, SelectionChangedEventArgs e)
        {
            var selectedIndex = RssChannelsList.SelectedIndex;

            if (selectedIndex <= -1)
                return;

            _currentChannel = selectedIndex;
            DisplayRssChannel(_rssChannels[selectedIndex]);
        }

        /// <summary>
        /// Does nothing unless a channel is being edited and the user confirms. The name is read
        /// before RemoveAt because afterwards the index points at another channel or past the end.
        /// </summary>
        private void RemoveRssChannel(object sender, RoutedEventArgs e)
        {
            if (_currentChannel < 0 || _currentChannel >= _rssChannels.Count)
                return;

            var confirmation = MessageBox.Show(string.Format(Strings.ConfirmRssChannelRemovalBoxPrompt, _rssChannels[_currentChannel].Name), Strings.ConfirmRemovalBoxTitle, MessageBoxButton.YesNo, MessageBoxImage.Question);

            if (confirmation != MessageBoxResult.Yes)
                return;

            var channelName = _rssChannels[_currentChannel].Name;

            _rssChannels.RemoveAt(_currentChannel);
            // Clears the form, resets _currentChannel to -1 and disables Save and Remove, so the
            // stale index cannot be used again.
            NewRssChannel(sender, e);

            MessageBox.Show(string.Format(Strings.RssChannelRemovedPrompt, channelName), Strings.InfoBoxTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Puts the form into new-channel mode. Because _currentChannel has just been set to -1,
        /// Save and Remove always end up disabled here, while Export stays enabled only if channels
        /// remain.
        /// </summary>
        private void NewRssChannel(object sender, RoutedEventArgs e)
        {
            _currentChannel = -1;
            RssChannelsList.SelectedItem = null;
            RssChannelsList.Items.Refresh();

            RssTitleField.Text = string.Empty;
            RssUrlField.Text = string.Empty;

            PagingCheck.IsChecked = false;
            PositionalPagingCheck.IsChecked = false;
            PagingFieldField.Text = string.Empty;
            PagingCountField.Text = string.Empty;

            CategoryListCombo.SelectedIndex = -1;
            LanguagesCombo.SelectedIndex = -1;

            SaveChannelButton.IsEnabled = _currentChannel != -1;
            RemoveChannelButton.IsEnabled = _currentChannel != -1;
            ExportChannelsButton.IsEnabled = _rssChannels.Count > 0;
        }

        private void DisplayRssChannel(RSSChannel channel)
        {
            RssTitleField.Text = channel.Title;
            RssUrlField.Text = channel.Url;

            PagingCheck.IsChecked = channel.Paging;
            PositionalPagingCheck.IsChecked = channel.Position;
            PagingFieldField.Text = channel.ParameterName;
            // An int count always yields digits, optionally with a minus sign, so the field shows
            // it as stored.
            PagingCountField.Text = $"{channel.Count}";

            CategoryListCombo.SelectedItem = channel.Category;

            // Languages are stored on a channel by code; if no model has that code, FirstOrDefault
            // yields null and the combo is left empty.
            var languageModel = LanguageModel.Languages.FirstOrDefault(l => l.Code == channel.Language);

            LanguagesCombo.SelectedItem = languageModel;
            
            SaveChannelButton.IsEnabled = _currentChannel != -1;
            RemoveChannelButton.IsEnabled = _currentChannel != -1;
        }

        /// <summary>
        /// Appends a new channel built from the form. It does not select it or change
        /// _currentChannel, so the form keeps its text and the previously edited channel stays the
        /// save target.
        /// </summary>
        private void AddRssChannel(object sender, RoutedEventArgs e)
        {
            if (CategoryListCombo.SelectedItem == null)
            {
                MessageBox.Show(Strings.NoRssChannelCategoryBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(RssTitleField.Text))
            {
                MessageBox.Show(Strings.NoRssChannelTitleBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(RssUrlField.Text))
            {
                MessageBox.Show(Strings.NoRssChannelUrlBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (LanguagesCombo.SelectedItem == null)
            {
                MessageBox.Show(Strings.NoRssChannelLanguagePrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            // The paging field name and count are required only when both paging boxes are ticked;
            // a null IsChecked counts as unticked.
            if (PagingCheck.IsChecked.HasValue && PagingCheck.IsChecked.Value && PositionalPagingCheck.IsChecked.HasValue && PositionalPagingCheck.IsChecked.Value)
            {
                if (string.IsNullOrWhiteSpace(PagingFieldField.Text))
                {
                    MessageBox.Show(Strings.NoPagingFieldNamePrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                if (string.IsNullOrWhiteSpace(PagingCountField.Text))
                {
                    MessageBox.Show(Strings.NoPagingElementsCountPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            var title = RssTitleField.Text;
            var url = RssUrlField.Text;
            var paging = PagingCheck.IsChecked.HasValue && PagingCheck.IsChecked.Value;
            var position = PositionalPagingCheck.IsChecked.HasValue && PositionalPagingCheck.IsChecked.Value;
            var parameter = PagingFieldField.Text;

            // A count that does not parse becomes 0; for example an empty field, or a run of
            // digits too large for int such as 99999999999.
            if (!int.TryParse(PagingCountField.Text, out var count))
                count = 0;

            var language = ((LanguageModel)LanguagesCombo.SelectedItem).Code;
            var category = (RSSCategory)CategoryListCombo.SelectedItem;

            var channel = new RSSChannel()
            {
                Title = title,
                Url = url,
                Paging = paging,
                Language = language,
                Category = category,
                Position = position,
                ParameterName = parameter,
                Count = count
            };

            _rssChannels.Add(channel);
            ExportChannelsButton.IsEnabled = _rssChannels.Count > 0;

            MessageBox.Show(string.Format(Strings.RssChannelAddedPrompt, title), Strings.InfoBoxTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Overwrites the selected channel in place after the same checks as AddRssChannel, so the
        /// object keeps its place in the list and its category reference is replaced.
        /// </summary>
        private void SaveRssChannel(object sender, RoutedEventArgs e)
        {
            if (_currentChannel < 0 || _currentChannel >= _rssChannels.Count)
                return;

            if (CategoryListCombo.SelectedItem == null)
            {
                MessageBox.Show(Strings.NoRssChannelCategoryBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(RssTitleField.Text))
            {
                MessageBox.Show(Strings.NoRssChannelTitleBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (string.IsNullOrWhiteSpace(RssUrlField.Text))
            {
                MessageBox.Show(Strings.NoRssChannelUrlBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (LanguagesCombo.SelectedItem == null)
            {
                MessageBox.Show(Strings.NoRssChannelLanguagePrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            if (PagingCheck.IsChecked.HasValue && PagingCheck.IsChecked.Value && PositionalPagingCheck.IsChecked.HasValue && PositionalPagingCheck.IsChecked.Value)
            {
                if (string.IsNullOrWhiteSpace(PagingFieldField.Text))
                {
                    MessageBox.Show(Strings.NoPagingFieldNamePrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }

                if (string.IsNullOrWhiteSpace(PagingCountField.Text))
                {
                    MessageBox.Show(Strings.NoPagingElementsCountPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                    return;
                }
            }

            _rssChannels[_currentChannel].Title = RssTitleField.Text;
            _rssChannels[_currentChannel].Url = RssUrlField.Text;
            _rssChannels[_currentChannel].Paging = PagingCheck.IsChecked.HasValue && PagingCheck.IsChecked.Value;
            _rssChannels[_currentChannel].Position = PositionalPagingCheck.IsChecked.HasValue && PositionalPagingCheck.IsChecked.Value;
            _rssChannels[_currentChannel].ParameterName = PagingFieldField.Text;

            if (!int.TryParse(PagingCountField.Text, out var count))
                count = 0;

            _rssChannels[_currentChannel].Count = count;
            _rssChannels[_currentChannel].Language = ((LanguageModel)LanguagesCombo.SelectedItem).Code;
            _rssChannels[_currentChannel].Category = (RSSCategory)CategoryListCombo.SelectedItem;

            // Refresh redraws the edited entry. Clearing the selection and then setting it again
            // raises SelectionChanged twice: the first call returns early at index -1, and the
            // second makes ChannelSelected find the channel again and redisplay it.
            RssChannelsList.Items.Refresh();
            RssChannelsList.SelectedIndex = -1;
            RssChannelsList.SelectedItem = _rssChannels[_currentChannel];

            MessageBox.Show(string.Format(Strings.RssChannelEditedPrompt, _rssChannels[_currentChannel].Title), Strings.InfoBoxTitle, MessageBoxButton.OK, MessageBoxImage.Information);
        }

        /// <summary>
        /// Groups channels by category, serializes each category separately and joins the results
        /// into one JSON array written to a file the user picks.
        /// </summary>
        private void ExportRssChannels(object sender, RoutedEventArgs e)
        {
            if (!_rssChannels.Any())
            {
                MessageBox.Show(Strings.RssChannelsListIsEmptyBoxPrompt, Strings.ErrorBoxTitle, MessageBoxButton.OK, MessageBoxImage.Error);
                return;
            }

            var jsonConverter = new JsonConverter(MainWindow.ExceptionHandler);
            var categories = new List<RSSCategory>();

            foreach (var category in _rssCategories)
            {
                // Each export replaces the Channels list on the shared category objects, so
                // channels from an earlier export are not added twice. Categories with no channels
                // are still written, with an empty list.
                category.Channels = new List<RSSChannel>();
                categories.Add(category);
            }

            foreach (var channel in _rssChannels)
            {
                // Works because every channel's Category is one of the instances reset in the loop
                // above.
                channel.Category.Channels.Add(channel);
            }

            var stringBuilder = new StringBuilder("[");
            foreach (var category in categories)
            {
                var serializedCategory = jsonConverter.Serialize(category);
                stringBuilder.Append(serializedCategory).Append(",");
            }

            // Drops the trailing comma; with nine categories the builder holds "[" followed by
            // nine "item," pieces, and only the last comma goes. The length check leaves a lone
            // "[" alone when there is nothing to trim.
            if (stringBuilder.Length > 1)
                stringBuilder.Remove(stringBuilder.Length - 1, 1);

            stringBuilder.Append("]");
            var json = stringBuilder.ToString();

            var saveFileDialog = new SaveFileDialog()
            {
                Filter = "JSON File|*.json",
                Title = Strings.ExportRssChannelsListWindowTitle,
                FileName = "rss"
            };

            var dialogResult = saveFileDialog.ShowDialog();

            // Writes only when the dialog returns true with a non-empty path; WriteAllText
            // replaces an existing file.
            if (dialogResult == true && saveFileDialog.FileName != "")
                File.WriteAllText(saveFileDialog.FileName, json);

        }

        /// <summary>
        /// Marking the key as handled stops the Space press from being handled further once it has
        /// opened or closed the drop-down.
        /// </summary>
        private void OnComboBoxKeyUp(object sender, KeyEventArgs e)
        {
            if (sender is ComboBox comboBox && e.Key == Key.Space)
            {
                comboBox.IsDropDownOpen = !comboBox.IsDropDownOpen;
                e.Handled = true;
            }
        }

        /// <summary>
        /// The pattern matches any non-digit character, and setting Handled to true rejects that
        /// input; typing "7" passes, while "a" or "-" is blocked.
        /// </summary>
        private void NumberValidationTextBox(object sender, TextCompositionEventArgs e)
        {
            var regex = new Regex("[^0-9]+");
            e.Handled = regex.IsMatch(e.Text);
        }
    }
}
