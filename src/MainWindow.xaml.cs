using System;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Media.Imaging;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using MessageBox = System.Windows.MessageBox;

namespace WpfApplication3
{
    /// <summary>
    ///     Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Fields

        /// <summary>
        /// Dialog for choosing the image folder
        /// </summary>
        private FolderBrowserDialog folderBrowserSelectedImageDialog = null;

        /// <summary>
        ///  List with all images of the selected directory and their ratings
        /// </summary>
        private List<Galery> galeries = null;

        /// <summary>
        /// List with the images currently shown
        /// </summary>
        private List<Galery> listShow = null;

        private List<FileInfo> imagesList = null;

        /// <summary>
        ///  List with all images names
        /// </summary>
        private List<string> imageNameList = null;

        /// <summary>
        /// True until a folder with images has been loaded
        /// </summary>
        private bool typeStart = true;

        /// <summary>
        /// Class constructor. Initializing components and class lists
        /// The value of the combobox from zero;
        /// </summary>
        public MainWindow()
        {
            imageNameList = new List<string>();
            galeries = new List<Galery>();
            listShow = new List<Galery>();
            imagesList = new List<FileInfo>();
            folderBrowserSelectedImageDialog = new FolderBrowserDialog();
            InitializeComponent();
            // No ItemsSource is set yet at this point, so the combobox starts with no selection.
            BoxImageName.SelectedIndex = 0;
        }

        #endregion Fields

        private void OpenFolder_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                if (folderBrowserSelectedImageDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    var di = new DirectoryInfo(folderBrowserSelectedImageDialog.SelectedPath);
                    // Union removes duplicates, so a file that matches two patterns is listed only
                    // once.
                    imagesList = di.GetFiles("*.png").Union(di.GetFiles("*.jpg"))
                        .Union(di.GetFiles("*.gif")).Union(di.GetFiles("*.bmp")).ToList();
                    // Add paths plates and assign them the initial assessment
                    if (imagesList.Count > 0)
                    {
                        typeStart = false;
                        LoadData();
                        // Maximum is set before Value so that 0 is always within range, even when
                        // only one image is found (Maximum 0).
                        SliderImage.Maximum = imagesList.Count - 1;
                        SliderImage.Value = 0;
                        // Called directly because setting Value to 0 raises no ValueChanged event
                        // when the value is already 0.
                        SliderImage_OnValueChanged(SliderImage, null);
                    }
                }
            }
            catch (Exception exception)
            {
                ShowMessage(exception.Message);
            }
        }

        /// <summary>
        /// Upload the images in listShow to remain unchanged, because after a rating update listshow list is connected.
        /// </summary>
        private void LoadData()
        {
            galeries.Clear();
            listShow.Clear();
            imageNameList = new List<string>();
            for (var i = 0; i < imagesList.Count; i++)
            {
                galeries.Add(new Galery() { Path = imagesList[i], Rating = 1 });
                // listShow and imageNameList are filled in the same order, so the slider index and
                // the name combobox index point to the same image.
                listShow.Add(galeries[i]);
                imageNameList.Add(galeries[i].Path.Name);
            }
        }

        /// <summary>
        /// Sorting images by rating and forming a list of file names for naming three. Then displayed on the slider.
        /// </summary>
        /// <param name="ratingFilter">Index of selected items in combobox</param>
        private void SortImage(int ratingFilter)
        {
            try
            {
                imageNameList = new List<string>();
                listShow.Clear();
                if (ratingFilter > 0)
                {
                    for (var i = 0; i < galeries.Count; i++)
                    {
                        if (galeries[i].Rating == ratingFilter)
                        {
                            listShow.Add(galeries[i]);
                            imageNameList.Add(galeries[i].Path.Name);
                        }
                    }
                }
                else if (ratingFilter == 0)
                {
                    for (var i = 0; i < galeries.Count; i++)
                    {
                        listShow.Add(galeries[i]);
                        imageNameList.Add(galeries[i].Path.Name);
                    }
                }
                // When a rating filter matches nothing, all images are shown again and the filter
                // is reset to "All". typeStart suppresses this message before any folder is
                // loaded.
                if (listShow.Count < 1 && !typeStart)
                {
                    for (var i = 0; i < galeries.Count; i++)
                    {
                        listShow.Add(galeries[i]);
                        imageNameList.Add(galeries[i].Path.Name);
                    }

                    ShowMessage("Error! Match not found!");
                    // Setting SelectedIndex raises BoxRating_SelectionChanged, which calls
                    // SortImage again with 0 and resets the slider.
                    BoxRating.SelectedIndex = 0;
                }
                // Maximum is set here, once listShow is rebuilt, so that every re-filter (a
                // filter, a rating change, the reset to "All") keeps the slider within listShow.
                SliderImage.Maximum = listShow.Count - 1;
                SliderImage_OnValueChanged(SliderImage, null);
            }
            catch (Exception exception)
            {
                ShowMessage(exception.Message);
            }
        }

        /// <summary>
        /// Move the slider to the left by one 
        /// </summary>
        private void BtnPrev_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at the first image so the index never goes below 0.
                if (!(SliderImage.Value > SliderImage.Minimum))
                {

                    return;
                }
                SliderImage.Value--;
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// Move the slider to the right by one 
        /// </summary>
        private void BtnNext_OnClick(object sender, RoutedEventArgs e)
        {
            try
            {
                // Stops at the last image so the index never goes past listShow.Count - 1.
                if (!(SliderImage.Value < SliderImage.Maximum))
                {
                    return;
                }

                SliderImage.Value++;
            }
            catch (Exception)
            {
                // ignored
            }
        }

        /// <summary>
        /// The output of the instance type exceptions in message box
        /// </summary>
        /// <param name="emessage">Message type excrption</param>
        private void ShowMessage(string emessage)
        {
            MessageBox.Show(emessage);
        }

        /// <summary>
        /// Work with selection image from combobox to the slider 
        // and via path Uri output this image in central element
        // Thereafter out the information in three serial elements
        /// </summary>
        private void SliderImage_OnValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            try
            {
                if (imagesList.Count > 0)
                {
                    // imageNameList is a new list after each load or filter, so rebinding here
                    // keeps the name combobox in step with listShow, and selecting the shown
                    // image keeps it in step with the slider.
                    BoxImageName.ItemsSource = imageNameList;
                    BoxImageName.SelectedIndex = (int)SliderImage.Value;
                    // The slider value indexes listShow, so Maximum must stay at listShow.Count -
                    // 1 or this lookup goes out of range.
                    ImagePlase.Source = new BitmapImage(new Uri(listShow[(int)SliderImage.Value].Path.FullName));
                    // Set information fields three
                    InfoLabel1.Content = @"Name: " + listShow[(int)SliderImage.Value].Path.Name;
                    InfoLabel2.Content = @"Creation date" + listShow[(int)SliderImage.Value].Path.CreationTime.Date.ToShortDateString();
                    InfoLabel3.Content = @"Size(bytes): " + listShow[(int)SliderImage.Value].Path.Length;
                    // Setting radio button in evaluating orientation image from slider value
                    if (listShow[(int)SliderImage.Value].Rating == 1) rbRadioButton1.IsChecked = true;
                    if (listShow[(int)SliderImage.Value].Rating == 2) rbRadioButton2.IsChecked = true;
                    if (listShow[(int)SliderImage.Value].Rating == 3) rbRadioButton3.IsChecked = true;
                    if (listShow[(int)SliderImage.Value].Rating == 4) rbRadioButton4.IsChecked = true;
                    if (listShow[(int)SliderImage.Value].Rating == 5) rbRadioButton5.IsChecked = true;
                }
            }
            catch (Exception exception)
            {
                ShowMessage(exception.Message);
            }
        }

        /// <summary>
        /// Slider in the far left 
        /// </summary>
        private void BtnStart_OnClick(object sender, RoutedEventArgs e)
        {
            SliderImage.Value = SliderImage.Minimum;
        }

        /// <summary>
        /// Slider in the far right 
        /// </summary>
        private void BtnFinish_OnClick(object sender, RoutedEventArgs e)
        {
            SliderImage.Value = SliderImage.Maximum;
        }

        /// <summary>
        /// Change rate in the shown image
        /// </summary>
        /// <param name="rating">Assigned value</param>
        private void ChangeRating(int rating)
        {
            try
            {
                var shown = listShow[(int)SliderImage.Value];
                for (var i = 0; i < galeries.Count; i++)
                {
                    // The shown image is matched by FileInfo reference, which works because
                    // listShow holds the same Galery objects as galeries.
                    if (galeries[i].Path == shown.Path)
                    {
                        galeries[i].Rating = rating;
                        if (BoxRating.SelectedIndex >= 0)
                        {
                            // Re-filtering after a rating change removes the image from the view
                            // when it no longer matches the active filter.
                            SortImage(BoxRating.SelectedIndex);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                ShowMessage(exception.Message);
            }
        }

        /// <summary>
        /// Verification radio button selected when assigning a rating to the image
        /// </summary>
        private void RbRadioButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Only one button in the "Rating" group can be checked, so exactly one rating from 1
            // to 5 is applied.
            if (rbRadioButton1.IsChecked == true) ChangeRating(1);
            if (rbRadioButton2.IsChecked == true) ChangeRating(2);
            if (rbRadioButton3.IsChecked == true) ChangeRating(3);
            if (rbRadioButton4.IsChecked == true) ChangeRating(4);
            if (rbRadioButton5.IsChecked == true) ChangeRating(5);
        }

        /// <summary>
        /// After selecting the combobox zero, sorting by rating and array length
        /// the slider max value.
        /// </summary>
        private void BoxRating_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            SliderImage.Value = SliderImage.Minimum;
            SortImage(BoxRating.SelectedIndex);
        }

        private void BoxImageName_OnSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A SelectedIndex of -1, when nothing is selected, is out of the slider's range and is
            // clamped to Minimum.
            SliderImage.Value = BoxImageName.SelectedIndex;
            // The display is refreshed explicitly, since a Value that does not change raises no
            // event.
            SliderImage_OnValueChanged(SliderImage, null);
        }
    }
}
