/*
 * WPF view model for a window that writes a bootable image (ISO, ZIP or RAR) onto a removable USB
 * disk. The user first selects a disk, then a file, since loading a file requires a selected
 * device; then the generate command asks for confirmation. It picks the first IBootable in
 * App.Bootables that accepts the file, wraps it in a WorkerBootableDecorator and runs it against
 * the single GenerateContext built in the constructor. That context's IsRunning flag gates every
 * command, and its ProgressChanged event feeds the progress bar. The worker's finish and error
 * handlers restore the window, report the outcome and reset all state through CleanVariables,
 * RaiseProperties and a fresh disk scan.
 */
using System.Runtime.CompilerServices;
using Evritra.BootableGenerator.Commands;
using Evritra.BootableGenerator.Domain;
using System;
using System.Diagnostics;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using log4net;
using Evritra.BootableGenerator.Domain.UsbManager;
using Microsoft.Win32;
using System.IO;
using System.Windows.Threading;
using System.Windows.Controls;
using Evritra.BootableGenerator.Properties;

namespace Evritra.BootableGenerator
{
    /// <summary>
    /// Derived values such as IsPossibleGenerateBootable and BootableGenerationInProgress have no
    /// setters, so the UI only re-reads them when RaiseProperties raises their names.
    /// </summary>
    class MainWindowViewModel : ViewModelBase
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(MainWindowViewModel));

        /// <summary>
        /// Created anew for each generation in GenerateBootableExecute; it stays null until the
        /// first run, which is why the finish and error handlers check it before stopping it.
        /// </summary>
        private DispatcherTimer timer;
        #region Data Members

        private UsbManager _usbManager;
        private UsbDiskCollection _usbDisksConnected;

        /// <summary>
        /// Replaced on every generation and left null until the first one; CancelGeneration reaches
        /// it only while GenerateContext.IsRunning is true.
        /// </summary>
        private Domain.WorkerBootableDecorator GenerateWorker = null;
        /// <summary>
        /// Built once and reused across runs, so its ProgressChanged subscription is made only
        /// once, in the constructor.
        /// </summary>
        private BootableContextImpl GenerateContext = null; 



        private UsbDisk _usbDiskSelected;

        private bool _haveUsbDeviceSelected;
        private string _currentUsbKeyLabel;
        private string _newUsbKeyLabel;
        private string _statusMessage;
        private string _bootableFilePath;
        private string _progressBarText;

        private double _progress;

        #endregion

        #region Commands variables members
        private RelayCommand _generateButtonCommand;
        private RelayCommand _loadBootableFileButtonCommand;
        private RelayCommand _selectedRemovableDeviceCommand;
        #endregion

        #region Construtores

        public MainWindowViewModel()
        {
            log.Info(string.Format(Resources.LogMessage_Started, DateTime.Now));
            _usbManager = new UsbManager();
            log.Info(Resources.LogMessage_CheckingUsbRemovableDevicesAvailable);
            _usbDisksConnected = _usbManager.GetAvailableDisks();
            log.Info(Resources.LogMessage_DevicesLoaded);
            _newUsbKeyLabel = string.Empty;
            _currentUsbKeyLabel = string.Empty;
            _progressBarText = string.Empty;
            // Each device arrival or removal reported by the manager re-reads the disk list
            // through DoUsbStateChanged.
            _usbManager.StateChanged += DoUsbStateChanged;

            GenerateContext = new BootableContextImpl();
            GenerateContext.ProgressChanged +=BootableGenerate_ProgressChanged;
        }
        #endregion

        #region Properties

        public bool IsPossibleGenerateBootable
        {
            // The non-short-circuit & evaluates both operands; the result is true only with a
            // device selected and a non-null, non-empty file path.
            get { return HaveUsbDeviceSelected & IsBootableFilePathOk(); }
        }

        public bool HaveUsbDeviceSelected
        {
            get
            {
                return _haveUsbDeviceSelected;
            }
            private set 
            {
                // PropertyChanged is raised even when the value is unchanged, as in the other
                // private setters.
                if (value != _haveUsbDeviceSelected) _haveUsbDeviceSelected = value; 
                OnPropertyChanged("HaveUsbDeviceSelected");
            }
        }

        public bool BootableGenerationInProgress
        {
            get
            {
                // Read live from the shared context rather than cached, so bindings see a change
                // only after RaiseProperties raises this name.
                return GenerateContext.IsRunning;
            }
        }

        public double CurrentProgress
        {
            get
            {
                return _progress;
            }
            private set 
            {
                if (value != _progress) _progress = value; 
                OnPropertyChanged("CurrentProgress");
            }
        }

        public string CurrentUsbKeyLabel
        {
            get 
            {
                return _currentUsbKeyLabel;
            }
            private set 
            {
                if (value != _currentUsbKeyLabel)
                {
                    _currentUsbKeyLabel = value;
                }
                OnPropertyChanged("CurrentUsbKeyLabel");
            }
        }

        public string NewUsbKeyLabel
        {
            get 
            {
                return _newUsbKeyLabel;
            }
            set 
            {
                // A rejected label leaves the old value in place, but PropertyChanged is still
                // raised so a bound text box reverts to the stored value. The empty string that
                // CleanVariables assigns always passes, because it contains no characters at all.
                if (IsNewUsbKeyLabelOk(value))
                {
                    log.Info(string.Format(Resources.LogMessage_DeviceLabelChanged, value));
                    _newUsbKeyLabel = value;
                }
                OnPropertyChanged("NewUsbKeyLabel");
            }
        }

        public string StatusMessage
        {
            get 
            { 
                return _statusMessage;
            }
            private set 
            {
                if (value != _statusMessage) _statusMessage = value;
                OnPropertyChanged("StatusMessage");
            }
        }

        public string BootableFilePath
        {
            get 
            {
                return _bootableFilePath;
            }
            set 
            {
                // A null value is ignored and the previous path is kept; an empty string is
                // accepted, and IsBootableFilePathOk treats it as no file selected.
                if (value != _bootableFilePath && value != null)
                {
                    _bootableFilePath = value;
                    log.Info(string.Format(Resources.LogMessage_BootableFileSelected, value));
                }
                OnPropertyChanged("BootableFilePath");
            }
        }

        public UsbDiskCollection RemovableDevicesConnected
        {
            get { return _usbDisksConnected; }
        }

        public string ProgressBarText
        {
            get { return _progressBarText; }
            // Unlike the other setters, this one assigns without comparing first.
            private set 
            {
                _progressBarText = value;
                OnPropertyChanged("ProgressBarText");
            }
        }

        #endregion

        #region Privates Methods

        /// <summary>
        /// The event argument is not read, so callers pass null to force a rescan. The selection is
        /// cleared only when the list becomes empty; if one disk is removed while others remain,
        /// HaveUsbDeviceSelected keeps its value.
        /// </summary>
        private void DoUsbStateChanged(UsbStateChangedEventArgs e)
        {
            log.Info(Resources.LogMessage_CheckingUsbRemovableDevicesAvailable);
            // A new collection instance replaces the old one, and bindings pick it up only through
            // the RemovableDevicesConnected notification in RaiseProperties.
            _usbDisksConnected = _usbManager.GetAvailableDisks();
            log.Info(Resources.LogMessage_DevicesLoaded);
            log.Info(string.Format(Resources.LogMessage_NumberDevices, _usbDisksConnected.Count));

            if (_usbDisksConnected.Count == 0 && HaveUsbDeviceSelected)
            {
                HaveUsbDeviceSelected = false;
            }
            RaiseProperties();
        }

        private bool IsNewUsbKeyLabelOk(string label)
        {
            // hasString is true when the label contains none of the characters listed in the
            // MainWindow_InvalidCharacters resource.
            var hasString = label.IndexOfAny(Resources.MainWindow_InvalidCharacters.ToCharArray()) == -1;
            if (label != null && hasString)
            {
                return true;
            }

            // The rejection message embeds the same character list so the user can see which
            // characters are refused.
            MessageBox.Show(string.Format(Resources.MessageBox_LabelInvalidCharacters_Message, Resources.MainWindow_InvalidCharacters),
                Resources.MessageBox_LabelInvalidCharacters_Title,
                MessageBoxButton.OK, 
                MessageBoxImage.Hand);

            return false;
        }

        /// <summary>
        /// Handles a completed or cancelled run. Progress is forced to 100 first, and
        /// CleanVariables then sets it back to 0 at the end. Dispatcher.Invoke runs the window and
        /// message box work on the UI thread, whichever thread raises the event.
        /// </summary>
        private void BootableGenerate_OnFinish(object sender, BootableContext context)
        {
            CurrentProgress = 100;
            if (timer != null) timer.Stop();
            Application.Current.Dispatcher.Invoke(() =>
            {
                MainWindow window = Application.Current.Windows.OfType<MainWindow>().FirstOrDefault();

                if (window != null)
                {
                    if (window.WindowState == WindowState.Minimized)
                        window.WindowState = WindowState.Normal;

                    window.Focus();
                }
            });
            // IsCancelled separates a user cancel from success; only the success path is logged.
            if (!context.IsCancelled)
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    MessageBox.Show(Resources.MessageBox_FinishedWithSuccess_Text,
                                    Resources.MessageBox_FinishedWithSuccess_Title,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Information);
                });
                log.Info(Resources.MessageBox_FinishedWithSuccess_Text);
            }
            else
            {
                Application.Current.Dispatcher.Invoke(() =>
                {
                    MessageBox.Show(Resources.MessageBox_UserCanceledGenerationProcess_Text,
                                    Resources.MessageBox_UserCanceledGenerationProcess_Title,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Warning);
                });
            }
            // Reset order: clear the fields and the running flag, notify every bound property,
            // then rescan the connected disks.
            CleanVariables();
            RaiseProperties();
            DoUsbStateChanged(null);
        }

        /// <summary>
        /// Mirrors the finish handler, but it shows a message only when the context reports an
        /// error.
        /// </summary>
        private void BootableGenerate_OnError(object sender, BootableContext context)
        {
            if (timer != null) timer.Stop();
            Application.Current.Dispatcher.Invoke(() =>
            {
                var window = Application.Current.Windows.OfType<MainWindow>().FirstOrDefault();
                
                if (window != null)
                {
                    if (window.WindowState == WindowState.Minimized)
                        window.WindowState = WindowState.Normal;

                    window.Focus();
                }
            });

            // The error text gets an extra line built from the directory of the running executable
            // via the MessageBox_AdditionalErrorMesssage format.
            if (context.HasError && Application.Current != null)
            {
                Application.Current.Dispatcher.Invoke(() =>
                    {
                        MessageBox.Show(context.ExceptionCaughtedMessage + string.Format(
                                                            Resources.MessageBox_AdditionalErrorMesssage,
                                                            Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName)),
                                        context.ExceptionCaughtedTitle,
                                        MessageBoxButton.OK,
                                        MessageBoxImage.Error);
                    });
                // Clears the error on the shared context so that it does not carry over into the
                // next run.
                context.CleanError();
                log.Error(Resources.LogMessage_GenerationFailed);
            }

            CleanVariables();
            RaiseProperties();
            DoUsbStateChanged(null);
        }

        private void BootableGenerate_ProgressChanged(object sender, double progress)
        {
            CurrentProgress = progress;
        }

        /// <summary>
        /// Builds an unstarted timer that simulates progress. Every 3 seconds it adds 1 until 95 is
        /// reached; from 0, that takes 95 ticks, about 285 seconds. It never passes 95 itself,
        /// leaving 100 to the finish handler. Real ProgressChanged values can move CurrentProgress
        /// in between, and ticks continue from whatever value is current.
        /// </summary>
        private DispatcherTimer StartExecutingTimer()
        {
            DispatcherTimer timer = new DispatcherTimer();
            timer.Interval = new TimeSpan(0, 0, 0, 3);
            timer.Tick += delegate(object sender, EventArgs e)
            {
                if (CurrentProgress < 95)
                {
                    CurrentProgress += 1;
                }
            };
            return timer;
        }

        /// <summary>
        /// The values go through the property setters, so the label change is validated and logged,
        /// and each one raises PropertyChanged. Setting IsRunning to false re-enables the generate,
        /// load and select commands.
        /// </summary>
        private void CleanVariables()
        {
            NewUsbKeyLabel = string.Empty;
            CurrentUsbKeyLabel = string.Empty;
            ProgressBarText = string.Empty;
            HaveUsbDeviceSelected = false;
            BootableFilePath = string.Empty;
            CurrentProgress = 0;
            GenerateContext.IsRunning = false;
        }

        /// <summary>
        /// Raises the plain properties too, because CleanVariables and the device handlers change
        /// several values at once.
        /// </summary>
        private void RaiseProperties()
        {
            OnPropertyChanged("RemovableDevicesConnected");
            OnPropertyChanged("BootableGenerationInProgress");
            OnPropertyChanged("IsPossibleGenerateBootable");
            OnPropertyChanged("BootableFilePath");
            OnPropertyChanged("CurrentProgress");
            OnPropertyChanged("IsBootableFilePathOk");
            OnPropertyChanged("StatusMessage");
            OnPropertyChanged("HaveUsbDeviceSelected");
            OnPropertyChanged("CurrentUsbKeyLabel");
            OnPropertyChanged("NewUsbKeyLabel");
        }

        #endregion

        #region Public Methods

        public bool IsBootableFilePathOk()
        {
            return _bootableFilePath != string.Empty && _bootableFilePath != null;
        }

        /// <summary>
        /// Does nothing when no run is active, so calling it while idle is harmless.
        /// </summary>
        public void CancelGeneration()
        {
            if (GenerateContext.IsRunning)
            {
                GenerateWorker.Cancel(GenerateWorker, GenerateContext);
            }
        }

        /// <summary>
        /// Fills in a default label from the file type. ISO gets the Linux default and RAR or ZIP
        /// the UEFI default, but only when the label is empty or still holds the other type's
        /// default. For example, a label equal to the UEFI default plus an ISO file becomes the
        /// Linux default, while a user-typed label is kept.
        /// </summary>
        private void SetLabelAccordingBootableFile()
        {
            string extension = BootableFilePath.ToLowerInvariant();
            if (extension.Contains("iso"))
            {
                if (_newUsbKeyLabel == string.Empty || _newUsbKeyLabel.Equals(Settings.Default.Bootable_Default_Label_Uefi))
                    NewUsbKeyLabel = Settings.Default.Bootable_Default_Label_Linux;
            }
            else if (extension.Contains("rar") || extension.Contains("zip"))
            {
                if (_newUsbKeyLabel == string.Empty || _newUsbKeyLabel.Equals(Settings.Default.Bootable_Default_Label_Linux))
                    NewUsbKeyLabel = Settings.Default.Bootable_Default_Label_Uefi;
            }
        }

        #endregion

        #region Commands

        /// <summary>
        /// The RelayCommand is created lazily on first access and then reused, as with the other
        /// two commands.
        /// </summary>
        public ICommand GenerateBootableCommand
        {
            get
            {
                if (_generateButtonCommand == null)
                {
                    _generateButtonCommand = new RelayCommand(param => GenerateBootableExecute(),
                                                                    param => this.CanGenerateBootable()
                                                                    );
                }
                return _generateButtonCommand;
            }
        }

        private void GenerateBootableExecute()
        {
            // Set before the confirmation dialogs so that CanGenerateBootable is false while they
            // are open; each early return below resets it through CleanVariables.
            GenerateContext.IsRunning = true;
            // With Explorer windows open, the user must agree to close them before formatting;
            // otherwise a plain format confirmation is shown. Answering No on either dialog
            // abandons the run and clears the selection.
            if (Native.IsOpenedExplorerWindows())
            {
                log.Info(Resources.LogMessage_ClosingWindows);
                if (MessageBox.Show(Resources.MessageBox_CloseWindowsAndFormat_Text,
                                    Resources.MessageBox_CloseWindowsAndFormat_Title,
                                    MessageBoxButton.YesNo,
                                    MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    CleanVariables();
                    RaiseProperties();
                    DoUsbStateChanged(null);
                    return;
                }
                Native.CloseAllExplorerWindows();
            }
            else
            {
                if (MessageBox.Show(Resources.MessageBox_FormatDevice_Text,
                                    Resources.MessageBox_FormatDevice_Title,
                                    MessageBoxButton.YesNo,
                                    MessageBoxImage.Warning) == MessageBoxResult.No)
                {
                    CleanVariables();
                    RaiseProperties();
                    DoUsbStateChanged(null);
                    return;
                }
            }


            // Only an empty or null label is replaced by the file-type default.
            if (NewUsbKeyLabel == string.Empty || NewUsbKeyLabel == null)
            {
                SetLabelAccordingBootableFile();
            }

            // Rescans the disks before the arguments are built.
            DoUsbStateChanged(null);

            var args = new BootableArgs
            {
                UsbDevice = _usbDiskSelected,
                BootableDeviceLabel = NewUsbKeyLabel,
                FileSrc = _bootableFilePath
            };

            GenerateContext.Args = args;
            IBootable bootable = null;
            // The first handler whose IsAcceptedExtension accepts the file wins, so the order of
            // App.Bootables decides ties.
            foreach (IBootable item in  App.Bootables)
            {
                if (item.IsAcceptedExtension(args.FileSrc))
                {
                    bootable = item;
                    break;
                }
            }

            // With no matching handler, the run is abandoned silently, with the same reset used
            // after a refused confirmation.
            if (bootable == null)
            {
                CleanVariables();
                RaiseProperties();
                DoUsbStateChanged(null);
                return;
            }
            GenerateWorker = new WorkerBootableDecorator(ref bootable);

            // The handlers are attached to each new worker instance, not to the context.
            GenerateWorker.OnFinish += BootableGenerate_OnFinish;
            GenerateWorker.OnError += BootableGenerate_OnError;
            
            // The progress text and timer start before Generate is called, so the bar moves while
            // the worker runs.
            timer = StartExecutingTimer();
            ProgressBarText = Resources.MainWindow_Generating_ProgressBar;
            timer.Start();
            GenerateContext.IsRunning = true;
            RaiseProperties();

            // The lines after this run once Generate returns. They stop the timer and clear state,
            // as the finish and error handlers do too.
            GenerateWorker.Generate(GenerateWorker, GenerateContext);

            RaiseProperties();
            timer.Stop();
            CleanVariables();
            log.Info(Resources.LogMessage_GenerationCompleted);
        }

        /// <summary>
        /// Requires a device, a file and no run in progress; CommandManager requery re-evaluates
        /// this for the bound button.
        /// </summary>
        public bool CanGenerateBootable()
        {
            return IsPossibleGenerateBootable && !GenerateContext.IsRunning;
        }

        public ICommand LoadBootableFileCommand
        {
            get
            {
                if (_loadBootableFileButtonCommand == null)
                {
                    _loadBootableFileButtonCommand = new RelayCommand(param => LoadBootableFile(),
                                                                    param => this.CanLoadBootableFile()
                                                                    );
                }
                return _loadBootableFileButtonCommand;
            }
        }

        /// <summary>
        /// The dialog filter limits the listing to .iso, .zip and .rar files. A file name typed by
        /// hand can still bypass it, so the extension is checked again here.
        /// </summary>
        private void LoadBootableFile()
        {
            var openFileDialog = new OpenFileDialog();
            openFileDialog.DefaultExt = "*.iso;*.zip;*.rar;";
            openFileDialog.Filter = "(*.iso; *.zip; *.rar)|*.iso;*.zip;*.rar";
            log.Info(Resources.LogMessage_SelectingBootableFile);
            System.Nullable<bool> result = openFileDialog.ShowDialog();
            if (result.HasValue && result.Value == true)
            {
                string extension = Path.GetExtension(openFileDialog.FileName).ToLowerInvariant();
                // Contains on the lowercased extension accepts, for example, ".ISO" as "iso". Any
                // other extension shows an error and keeps the previous path.
                if (extension.Contains("iso") ||
                    extension.Contains("rar") ||
                    extension.Contains("zip"))
                {
                    BootableFilePath = openFileDialog.FileName;
                } else {
                    MessageBox.Show(Resources.MessageBox_InvalidExtensionBootableImage_Text,
                                    Resources.MessageBox_InvalidExtensionBootableImage_Title,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                }
                // Raised after either outcome so that IsPossibleGenerateBootable and the generate
                // button update.
                RaiseProperties();
            }
            else
            {
                log.Info(Resources.LogMessage_BootableFileSelectionCanceled);
            }
        }

        public bool CanLoadBootableFile()
        {
            // Loading a file requires a selected device first, and is blocked while a run is
            // active.
            return HaveUsbDeviceSelected & !BootableGenerationInProgress;
        }

        public ICommand SelectedRemovableDeviceCommand
        {
            get
            {
                if (_selectedRemovableDeviceCommand == null)
                {
                    _selectedRemovableDeviceCommand = new RelayCommand(param => SelectedRemovableDeviceExecute(param),
                                                                    param => this.CanSelectedRemovableDeviceExecute()
                                                                    );
                }
                return _selectedRemovableDeviceCommand;
            }
        }

        /// <summary>
        /// Ignored while a run is in progress, so the target disk cannot change mid-write.
        /// </summary>
        private void SelectedRemovableDeviceExecute(object deviceSelected)
        {
            if (!BootableGenerationInProgress)
            {
                log.Info(Resources.LogMessage_SelectingUsbDevice);
                this._usbDiskSelected = deviceSelected as UsbDisk;
                string path = Path.GetDirectoryName(Process.GetCurrentProcess().MainModule.FileName);
                // Refuses a disk whose Name appears in the lowercased directory of the running
                // executable. For example, if Name were "E:" and the program ran from "E:\Tools",
                // the path "e:\tools" contains "e:" and the selection is rejected.
                if (!path.ToLowerInvariant().Contains(this._usbDiskSelected.Name.ToLowerInvariant()))
                {
                    log.Info(string.Format(Resources.LogMessage_USBDeviceSelected, this._usbDiskSelected.Name));
                    // The display label has the form "Volume (Name)".
                    this.CurrentUsbKeyLabel = this._usbDiskSelected.Volume + " (" + this._usbDiskSelected.Name + ")";
                    if (!_haveUsbDeviceSelected) HaveUsbDeviceSelected = true;
                    RaiseProperties();
                }
                else
                {
                    MessageBox.Show(Resources.InvalidDeviceSelected_Text,
                                    Resources.InvalidDeviceSelected_Title,
                                    MessageBoxButton.OK,
                                    MessageBoxImage.Error);
                }
            }
        }

        public bool CanSelectedRemovableDeviceExecute()
        {
            // Enabled only while at least one removable disk is listed.
            return RemovableDevicesConnected.Count > 0;
        }

        #endregion
    }
}
