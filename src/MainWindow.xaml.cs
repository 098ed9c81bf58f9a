/*
 * Lets a user pick a source folder and a destination folder, then resizes every file directly
 * inside the source folder, either by a percentage or to a set height and width, and writes the
 * copies with a postfix added to each name. The constructor sets up the dialog, restores saved
 * settings into the controls and derives the destination from the source, and only then sets
 * m_programStarted. btnResize_Click checks the input, creates the destination and awaits
 * GenerateThumbs, which passes each file to FileHelper.Instance.SaveResizedImage in parallel on a
 * background task. All status text goes through ShowMessageInStatusBar, and the settings are
 * written back when the window closes.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;

using System.Windows.Threading;

using eisiWare;
using Teltetia.BulkImageResizer.Helpers;


namespace Teltetia.BulkImageResizer
{
    /// <summary>
    /// Interaction logic for MainWindow.xaml
    /// </summary>
    public partial class MainWindow : Window
    {
        OpenFileDialog openFileDialog1;
        /// <summary>
        /// Stays false while the constructor fills the controls, so slPercent_ValueChanged posts no
        /// message when LoadUserSettings sets the slider.
        /// </summary>
        bool m_programStarted = false;

        public MainWindow()
        {
            InitializeComponent();
            
            Initialize();
            // Settings are loaded before the destination is derived, because
            // PopulateDestinationFolder needs the restored source and folder name. A saved
            // destination is therefore replaced whenever the saved source is not blank.
            LoadUserSettings();

            PopulateDestinationFolder();

            // Set last, so that only slider moves made after startup post a message.
            m_programStarted = true;
        }

        private void Initialize()
        {
            vbProgress.Visibility = System.Windows.Visibility.Hidden;
            
            //Initialize openfileDialog
            openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Multiselect = true;
            openFileDialog1.Filter = "Images (*.jpg, *.png, *.bmp)|*.jpg*;*.png;*.bmp";
            openFileDialog1.Title = Properties.Resources.TITLE_PLEASE_SELECT_IMAGE_FILES;
        }

        private void LoadUserSettings()
        {
            // An exception stops the remaining assignments, so controls set before the failure
            // keep their restored values and later ones keep their XAML defaults.
            try
            {
                // Window state is applied before position and size. On a first run the stored
                // defaults are Top 0, Left 0, Height 400 and Width 540.
                if (Properties.Settings.Default.IsMaximised)
                {
                    WindowState = System.Windows.WindowState.Maximized;
                }
                else
                {
                    WindowState = System.Windows.WindowState.Normal;
                }
                this.Top = Properties.Settings.Default.Top;
                this.Left = Properties.Settings.Default.Left;

                this.Height = Properties.Settings.Default.Height;
                this.Width = Properties.Settings.Default.Width;

                this.txtSourceFolder.Text = Properties.Settings.Default.SOURCE_FOLDER;
                this.txtDestinationFolder.Text = Properties.Settings.Default.DESTINATION_FOLDER;
                this.expander.IsExpanded = Properties.Settings.Default.SETTINGS_OPEN;

                this.txtDefDstFolderName.Text = Properties.Settings.Default.DEFAULT_DESTINATION_FOLDER;
                this.txtDefPostfixFileNames.Text = Properties.Settings.Default.DEFAULT_POSTFIX_DESTINATION_FILE_NAMES;

                // Only one radio button is set here. The resize handler reads rbSize and
                // rbPercentage separately to pick the mode.
                if (Properties.Settings.Default.RESIZE_BY_PERCENTAGE)
                {
                    this.rbPercentage.IsChecked = true;
                }
                else
                {
                    this.rbSize.IsChecked = true;
                }
                this.slPercent.Value = Properties.Settings.Default.PERCENTAGE_VALUE;
                this.udImageHeight.Value = Properties.Settings.Default.TO_HEIGHT;
                this.udImageWidth.Value = Properties.Settings.Default.TO_WIDTH;


            }
            catch (Exception ex)
            {
                ShowMessageInStatusBar(string.Format(Properties.Resources.MSG_EXCEPTION_OCCURED_WHILE, "loading app settings", ex.Message));
            }
        }

        private void btnSourceFolder_Click(object sender, RoutedEventArgs e)
        {
            string folderName = string.Empty;
            // GetFolderPath returns an empty string on cancel or error, so the text box keeps its
            // current value.
            folderName = GetFolderPath(Properties.Resources.STATUS_SELECT_SRC_FOLDER);
            if (!string.IsNullOrEmpty(folderName))
            {
                txtSourceFolder.Text = folderName;
                // Picking a new source rebuilds the destination and overwrites any destination
                // chosen earlier.
                PopulateDestinationFolder();
            }
        }

        private void PopulateDestinationFolder()
        {
            // A blank source leaves the destination text unchanged.
            if (!string.IsNullOrWhiteSpace(txtSourceFolder.Text))
            {
                // This avoids a doubled separator. For example, "C:\" with "Output" gives
                // "C:\Output", while "C:\Pics" with "Output" gives "C:\Pics\Output".
                if (txtSourceFolder.Text.EndsWith("\\"))
                {
                    txtDestinationFolder.Text = txtSourceFolder.Text + txtDefDstFolderName.Text;
                }
                else
                {
                    txtDestinationFolder.Text = txtSourceFolder.Text + "\\" + txtDefDstFolderName.Text;
                }
            }
        }

        private void btnDestinationFolder_Click(object sender, RoutedEventArgs e)
        {
            string folderName = string.Empty;
            folderName = GetFolderPath(Properties.Resources.STATUS_SELECT_DST_FOLDER);
            if (!string.IsNullOrEmpty(folderName))
            {
                txtDestinationFolder.Text = folderName;
            }
        }

        /// <summary>
        /// Returns the chosen path, or an empty string if the user cancels or the dialog throws.
        /// Callers treat an empty string as no change.
        /// </summary>
        private string GetFolderPath(string title)
        {
            string folderPath = string.Empty;

            try
            {
                using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
                {
                    folderBrowserDialog.Description = title;
                    // The dialog does not create folders. A missing destination is created later
                    // by CreateDestinationFolderIfNotExist.
                    folderBrowserDialog.ShowNewFolderButton = false;
                    folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;

                    if (folderBrowserDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        folderPath = folderBrowserDialog.SelectedPath;
                    }
                }
            }
            catch (Exception ex)
            {
                ShowMessageInStatusBar(ex.Message);
                folderPath = string.Empty;
            }

            return folderPath;

        }

        /// <summary>
        /// Runs on the UI thread. Each control is read before the first await, and failures inside
        /// the try are reported in the status bar.
        /// </summary>
        private async void btnResize_Click(object sender, RoutedEventArgs e)
        {
            // validate parameters
            if(string.IsNullOrWhiteSpace(txtSourceFolder.Text))
            {
                ShowMessageInStatusBar(Properties.Resources.MSG_PLS_SEL_SRC_FLDR_PATH);
                return;
            }
            if(string.IsNullOrWhiteSpace(txtDestinationFolder.Text))
            {
                ShowMessageInStatusBar(Properties.Resources.MSG_PLS_SEL_DST_FLDR_PATH);
                return;
            }

            // In percentage mode, height and width stay 0, and GenerateThumbs reads that pair as
            // the percentage mode.
            int height = 0;
            int width = 0;
            if(rbSize.IsChecked.Value == true)
            {
                // Only the case where both values are 0 is rejected, because GenerateThumbs would
                // then take the percentage branch with percent 0. A single 0, such as height 0
                // with width 300, is passed on.
                if(udImageHeight.Value == 0 && udImageWidth.Value == 0)
                {
                    ShowMessageInStatusBar(Properties.Resources.MSG_PLS_SET_CORRECT_IMG_DIMENSION_VALUES);
                    return;
                }
                else
                {
                    height = (int)udImageHeight.Value;
                    width = (int)udImageWidth.Value;
                }  
            }

            // The postfix is read here on the UI thread, because the worker threads in
            // GenerateThumbs only use the captured string.
            string postfixToAdd = this.txtDefPostfixFileNames.Text;

            ShowMessageInStatusBar(Properties.Resources.STATUS_WORKING);
            vbProgress.Visibility = System.Windows.Visibility.Visible;

            try
            {
                this.CreateDestinationFolderIfNotExist(txtDestinationFolder.Text);

                if (rbPercentage.IsChecked.Value == true)
                {
                    await GenerateThumbs(txtSourceFolder.Text, txtDestinationFolder.Text, postfixToAdd, (int)slPercent.Value); //with percenatge
                }
                else
                {
                    // Percent is 0 here. GenerateThumbs picks its branch from height and width,
                    // not from percent.
                    await GenerateThumbs(txtSourceFolder.Text, txtDestinationFolder.Text, postfixToAdd, 0, height, width); //with height and width 
                }
            
                // Done replaces whichever message a file posted last.
                ShowMessageInStatusBar(Properties.Resources.STATUS_DONE);
            }
            catch (Exception ex)
            {
                // A destination folder that can't be created or a source folder that can't be
                // read is shown in the status bar instead of Done.
                ShowMessageInStatusBar(string.Format(Properties.Resources.MSG_EXCEPTION_OCCURED_WHILE, "resizing images", ex.Message));
            }
            // The progress view is hidden after both success and failure.
            vbProgress.Visibility = System.Windows.Visibility.Hidden;

        }

        private void CreateDestinationFolderIfNotExist(string destinationFolderPath)
        {
            if (!Directory.Exists(destinationFolderPath))
            {
                Directory.CreateDirectory(destinationFolderPath);
            }
        }

        /// <summary>
        /// All arguments are captured by the task, so no control is touched off the UI thread. Both
        /// height and width at 0 selects resizing by percent.
        /// </summary>
        private async Task GenerateThumbs(string folderPath, string outputFolderPath, string postfixToAdd, int percent, int height = 0, int width = 0)
        {
            await Task.Factory.StartNew(() =>
            {
                // Lists only files directly in the folder, of any extension, and keeps just their
                // names. The helper receives the folder and the name separately.
                var files = from fn in Directory.EnumerateFiles(folderPath)
                            select Path.GetFileName(fn);

                // Files are processed concurrently in no set order, so FileHelper.Instance is
                // called from several threads at once. The status bar shows whichever message
                // arrives last.
                Parallel.ForEach(files, fileName =>
                {
                    string result;
                    if (height == 0 && width == 0)
                    {
                        // The output name inserts the postfix between the name and its extension. For
                        // example, "photo.jpg" with "_out" gives "photo_out.jpg".
                        result = FileHelper.Instance.SaveResizedImage(folderPath, fileName, outputFolderPath, Path.GetFileNameWithoutExtension(fileName) + postfixToAdd + Path.GetExtension(fileName), percent);
                    }
                    else
                    {
                        result = FileHelper.Instance.SaveResizedImage(folderPath, fileName, outputFolderPath, Path.GetFileNameWithoutExtension(fileName) + postfixToAdd + Path.GetExtension(fileName), height, width);
                    }

                    // Success is signalled only by the exact string "ok". Any other returned
                    // string is shown as is.
                    if (result != "ok")
                    {
                        ShowMessageInStatusBar(result);
                    }
                    else
                    {
                        ShowMessageInStatusBar(fileName + " resized successfully.");
                    }
                });
            });
        }

        private void ShowMessageInStatusBar(string message)
        {
            // Invoke blocks the calling worker until the UI thread updates the text. This is
            // possible because the UI thread is free at an await.
            this.Dispatcher.Invoke(() =>
            {
                tbMessage.Text = message;
            });
        }

        private void slPercent_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (m_programStarted)
            {
                // For example, 150 posts the enlarge message, 100 the no-resize message, and 50
                // the reduce message.
                if (slPercent.Value > 100)
                {
                    ShowMessageInStatusBar(String.Format(Properties.Resources.MSG_IMG_ENLARGE_TO_N_PERCENT, slPercent.Value.ToString()));
                }
                else if (slPercent.Value == 100)
                {
                    ShowMessageInStatusBar(String.Format(Properties.Resources.MSG_IMG_WONT_RESIZE, slPercent.Value.ToString()));
                }
                else
                {
                    ShowMessageInStatusBar(String.Format(Properties.Resources.MSG_IMG_REDUCE_TO_N_PERCENT, slPercent.Value.ToString()));
                }
            }
        }

        /// <summary>
        /// Writes back every value that LoadUserSettings restores. Errors are shown in a message
        /// box because the window is closing.
        /// </summary>
        private void SaveUserSettings()
        {
            try
            {
                if (WindowState == System.Windows.WindowState.Maximized)
                {
                    Properties.Settings.Default.IsMaximised = true;
                }
                else
                {
                    Properties.Settings.Default.IsMaximised = false;
                }
                Properties.Settings.Default.Top = this.Top;
                Properties.Settings.Default.Left = this.Left;
                Properties.Settings.Default.Height = this.Height;
                Properties.Settings.Default.Width = this.Width;


                Properties.Settings.Default.SOURCE_FOLDER = txtSourceFolder.Text;
                Properties.Settings.Default.DESTINATION_FOLDER = txtDestinationFolder.Text;
                Properties.Settings.Default.DEFAULT_DESTINATION_FOLDER = this.txtDefDstFolderName.Text;
                Properties.Settings.Default.SETTINGS_OPEN = this.expander.IsExpanded;

                Properties.Settings.Default.DEFAULT_POSTFIX_DESTINATION_FILE_NAMES = txtDefPostfixFileNames.Text;
                Properties.Settings.Default.RESIZE_BY_PERCENTAGE = rbPercentage.IsChecked.Value;
                // The cast truncates, so a slider value of 49.7 is stored as 49.
                Properties.Settings.Default.PERCENTAGE_VALUE = (int)slPercent.Value;
                Properties.Settings.Default.TO_HEIGHT = (int)udImageHeight.Value;
                Properties.Settings.Default.TO_WIDTH = (int)udImageWidth.Value;


                // Persists the user-scoped values so the next LoadUserSettings reads them.
                Properties.Settings.Default.Save();
            }
            catch (Exception error)
            {
                System.Windows.MessageBox.Show(error.Message);
            }
        }

        private void Window_Closed(object sender, EventArgs e)
        {
            // Saving on Closed captures the final window state, position and size.
            SaveUserSettings();
        }
    }
}
