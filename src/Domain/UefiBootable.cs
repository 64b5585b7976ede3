/*
 * Builds a UEFI bootable USB drive from a rar or zip image. The steps run in a fixed order: check
 * the image and free space, format and relabel the device, check the image contents, extract them
 * into an ExtractedFiles folder, lift the folder holding the EFI content to the device root, then
 * confirm the required root entries exist. Generate runs on a BackgroundWorker, reports
 * percentages, and turns every exception into a message and caption on the BootableContext before
 * raising OnError. Cancel stops whichever helper programs exist and sets a flag that Generate
 * reads only between the early stages.
 */
namespace Evritra.BootableGenerator.Domain
{
    using log4net;
    using Evritra.BootableGenerator.Domain.UsbManager;
    using Evritra.BootableGenerator.Exceptions;
    using Evritra.BootableGenerator.Properties;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    public class UefiBootable : Bootable
    {
        /// <summary>
        /// Entries are written under the logger named for MainWindowViewModel, so they appear with
        /// that type's output.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(typeof(MainWindowViewModel));
        private FormatAndSetLabelProgram formatProgram;
        private CheckImageProgram checkImageProgram;
        private ExtractProgram extractProgram;
        /// <summary>
        /// Set by IdentifyUefi2SetMandatoryFiles: true when no .efi path contains a Drivers folder,
        /// which makes ConvertToUefiBootable look for efi\boot\BOOTIA32.efi or BOOTX64.efi instead
        /// of UserInterface.efi.
        /// </summary>
        private bool singleBinary;
        /// <summary>
        /// Names that must sit at the device root after conversion; rebuilt on each
        /// IdentifyUefi2SetMandatoryFiles call and verified by CheckImageExtraction.
        /// </summary>
        private List<string> mandatoryFiles;

        public override event BootableEventHandler OnFinish;
        public override event BootableEventHandler OnError;

        /// <summary>
        /// Passes the name UEFI and the archive extensions rar and zip to the base class.
        /// </summary>
        public UefiBootable() : base("UEFI", new string[]
        {
            "rar", "zip"
        })
        {
            // This block is intentionally left blank.
        }

        /// <summary>
        /// The sender must be a BackgroundWorker that allows progress reports: the cast yields null
        /// otherwise, and the first ReportProgress call sits outside the try, so a failure there
        /// escapes without raising OnError.
        /// </summary>
        public override void Generate(object sender, BootableContext context)
        {
            // Generate Uefi bootable pendrive

            // Get worker
            var backgroundWorker = sender as BackgroundWorker;

            // Cleared first so a Cancel left over from an earlier run does not stop this one.
            context.IsCancelled = false;
            context.IsRunning = true;

            // Start
            log.Info(Resources.LogMessage_GenerationStarted);

            var args = context.Args;

            log.Info(Resources.LogMessage_CheckingImageExtension);

            // 0%
            backgroundWorker.ReportProgress(0);
            // Each stage signals failure only by logging and throwing; the catch below maps the
            // exception type to the user message.
            try
            {
                
                if (!this.IsAcceptedExtension(args.FileSrc))
                {
                    log.Error(Resources.LogMessage_ErrorLdiagImageInvalid);
                    context.IsRunning = false;
                    throw new InvalidImageException();
                }

                log.Info(Resources.LogMessage_ValidationFreeSpace);

                // 10%
                backgroundWorker.ReportProgress(10);
                if (!ValidFreeSpace(args))
                {
                    log.Error(Resources.LogMessage_ErrorUSBNoFreeSpace);
                    context.IsRunning = false;
                    throw new NoAvailableSpaceException();
                }

                // 20%
                backgroundWorker.ReportProgress(20);

                // Cancellation is honoured only at this and the two later checkpoints; each raises
                // OnFinish, not OnError, and leaves the device as the earlier stages left it.
                if (context.IsCancelled)
                {
                    if (this.OnFinish != null)
                        this.OnFinish(this, context);
                    return;
                }

                log.Info(Resources.LogMessage_FormattingDevice);

                // A new program each run; the field lets Cancel reach it while it executes.
                formatProgram = new FormatAndSetLabelProgram();

                // Event to manage error in format
                formatProgram.OnError += (_) =>
                {
                    log.Error(Resources.LogMessage_ErrorNoFormatedDevice);
                    context.IsRunning = false;
                    throw new FormatRemovableDeviceException();
                };

                formatProgram.UsbDiskNewLabel = args.BootableDeviceLabel;
                formatProgram.Execute(args.UsbDevice);

                // 40%
                backgroundWorker.ReportProgress(40);

                log.Info(string.Format(Resources.LogMessage_DeviceLabelChanged, args.BootableDeviceLabel));
                log.Info(Resources.LogMessage_FormatedDevice);

                if (context.IsCancelled)
                {
                    if (this.OnFinish != null)
                        this.OnFinish(this, context);
                    return;
                }

                log.Info(Resources.LogMessage_CheckingLdiagImage);

                checkImageProgram = new CheckImageProgram()
                {
                    ImageFileSource = args.FileSrc
                };

                // Event to manage error in check
                checkImageProgram.OnError += (_) =>
                {
                    log.Error(Resources.LogMessage_ErrorLdiagImageInvalid);
                    context.IsRunning = false;
                    throw new InvalidImageException();
                };

                // The literal holds doubled backslashes and an alternation, so read as a regular
                // expression it matches efi\boot\BOOTIA32.efi or efi\boot\BOOTX64.efi, with the
                // dot matching any character.
                checkImageProgram.MandatoryFiles.Add("efi\\\\boot\\\\BOOT(IA32|X64).efi");

                checkImageProgram.Execute(args.UsbDevice);

                // 50%
                backgroundWorker.ReportProgress(50);

                log.Info(Resources.LogMessage_LdiagImageChecked);

                if (context.IsCancelled)
                {
                    if (this.OnFinish != null)
                        this.OnFinish(this, context);
                    return;
                }

                // InstallFiles fills mandatoryFiles, which CheckImageExtraction then checks at the
                // device root, so these two calls must stay in this order.
                this.InstallFiles(args);
                this.CheckImageExtraction(args.UsbDevice);

                // OnFinish is raised before the 100% report; an exception from a handler would
                // land in the catch and raise OnError as well.
                if (this.OnFinish != null)
                    this.OnFinish(this, context);

                // 100%
                backgroundWorker.ReportProgress(100);
                context.IsRunning = false;

                log.Info(Resources.LogMessage_GenerationCompleted);
            }
            catch (Exception ex)
            {
                var message = string.Empty;
                var caption = string.Empty;

                // Only these four exception types get a specific message; any other, such as an
                // index out of range, gets the generic communication-error text.
                if (ex is FormatRemovableDeviceException)
                {
                    message = Resources.FormatRemovableDevice_Message;
                    caption = "Format device error";
                }
                else if (ex is FileIoException)
                {
                    message = Resources.FileIo_Message;
                    caption = "File I/O error";
                }
                else if (ex is InvalidImageException)
                {
                    message = Resources.InvalidImage_Message;
                    caption = "Invalid image error";
                }
                else if (ex is NoAvailableSpaceException)
                {
                    message = Resources.NoAvailableSpace_Message;
                    caption = "No available space error";
                }
                else
                {
                    message = Resources.CommunicationError_Message;
                    caption = "Unknown error";
                }

                context.IsRunning = false;
                context.SetError(message, caption);

                if (this.OnError != null)
                    this.OnError(this, context);
            }
            finally
            {
                // Runs on every exit path, including the early returns after a cancel.
                context.IsRunning = false;
            }
        }

        /// <summary>
        /// Cancels each helper created so far and sets the flag Generate reads at its checkpoints;
        /// once InstallFiles has started no checkpoint remains, so stopping then depends on
        /// extractProgram.Cancel.
        /// </summary>
        public override void Cancel(object sender, BootableContext context)
        {
            if (formatProgram != null)
                formatProgram.Cancel();
            if(checkImageProgram != null)
                checkImageProgram.Cancel();
            if(extractProgram != null)
                extractProgram.Cancel();
            context.IsCancelled = true; 
        }

        private void InstallFiles(BootableArgs args)
        {
            log.Info(string.Format(Resources.LogMessage_InstallingFiles, args.UsbDevice.Name));

            // Extract image
            extractProgram = new ExtractProgram()
            {
                ImageFileSource = args.FileSrc,
                ExctrationFilesDirectory = "ExtractedFiles",
            };

            // Unlike the other handlers this one does not clear IsRunning; Generate's catch and
            // finally do that.
            extractProgram.OnError += (_) =>
            {
                log.Error(Resources.LogMessage_ErrorLdiagImageInvalid);
                throw new InvalidImageException();
            };

            log.Info(Resources.LogMessage_ExtractingFiles);

            // ConvertToUefiBootable expects the extracted tree in the ExtractedFiles folder under
            // the device name.
            extractProgram.Execute(args.UsbDevice);

            log.Info(Resources.LogMessage_FilesExtracted);

            // Must precede the conversion: it sets singleBinary, which picks the regex used there.
            this.IdentifyUefi2SetMandatoryFiles(args.UsbDevice);

            this.ConvertToUefiBootable(args.UsbDevice);

            log.Info(Resources.LogMessage_FilesInstalled);
        }

        private void ConvertToUefiBootable(UsbDisk removableDevice)
        {
            // Fallback when the first .efi path does not match: the whole ExtractedFiles folder is
            // then lifted to the root.
            var uefiDirectory = "\\ExtractedFiles\\";
            Regex r;

            var uefiBinaries = Directory.GetFiles(removableDevice.Name, "*.efi", SearchOption.AllDirectories);
            if (this.singleBinary)
            {
                // The match is the folder prefix above efi\boot\BOOTX64.efi: for
                // E:\ExtractedFiles\img\efi\boot\BOOTX64.efi it is \ExtractedFiles\img\, and the
                // optional group lets efi sit directly in ExtractedFiles, giving \ExtractedFiles\.
                r = new Regex("\\\\?ExtractedFiles\\\\(.*\\\\)?(?=efi\\\\boot\\\\BOOT(IA32|X64).efi)", RegexOptions.IgnoreCase);
            }
            else
            {
                // The greedy .* stops at the last backslash before UserInterface.efi, so the match
                // is the folder holding that file.
                r = new Regex("\\\\?ExtractedFiles\\\\.*\\\\(?=UserInterface.efi)", RegexOptions.IgnoreCase);
            }

            // Only the first .efi path found is examined; with no .efi files the index throws, and
            // Generate reports it as an unknown error.
            var m = r.Match(uefiBinaries[0]);
            if (m.Success)
            {
                uefiDirectory = m.Groups[0].Value;
            }

            // Bare names, one level deep, inside the chosen folder; an empty folder means nothing
            // to install.
            var allFilesToMove = this.GetAllFilesAndDirectories(removableDevice, uefiDirectory);
            if (!allFilesToMove.Any())
            {
                log.Error(Resources.LogMessage_ErrorLdiagImageInvalid);
                throw new InvalidImageException();
            }

            // Moves each entry up to the root, after which ExtractedFiles holds only content lying
            // outside the chosen folder.
            this.MoveFiles(allFilesToMove, removableDevice, uefiDirectory);

            try
            {
                log.Info(string.Format(Resources.LogMessage_DeletingDirectory, removableDevice.Name + "\\ExtractedFiles\\"));

                // Recursively deletes what is still under ExtractedFiles, including image content
                // that was not moved; any failure becomes FileIoException.
                Directory.Delete(removableDevice.Name + "\\ExtractedFiles\\", true);
            }
            catch
            {
                log.Error(string.Format(Resources.LogMessage_ErrorToDeleteDirectory, removableDevice.Name + "\\ExtractedFiles\\"));
                throw new FileIoException();
            }
        }

        /// <summary>
        /// Returns the bare names of the files, then the subfolders, directly inside the device
        /// name plus directoryToSearch; for example ...\ExtractedFiles\img\efi gives efi. There is
        /// no recursion.
        /// </summary>
        private List<string> GetAllFilesAndDirectories(UsbDisk removableDevice, string directoryToSearch)
        {
            List<string> files = new List<string>();

            // directoryToSearch begins with a backslash, so it is appended straight to the device
            // name.
            string uefiPath = removableDevice.Name + directoryToSearch;

            string[] lstFiles = Directory.GetFiles(uefiPath);
            string[] lstiDirectories = Directory.GetDirectories(uefiPath);

            for (int i = 0; i < lstFiles.Length; i++)
            {
                var file = lstFiles[i];
                var paths = file.Split('\\');

                files.Add(paths.Last());
            }

            for (int i = 0; i < lstiDirectories.Length; i++)
            {
                var file = lstiDirectories[i];
                var paths = file.Split('\\');

                files.Add(paths.Last());
            }

            return files;
        }

        /// <summary>
        /// Names are joined to the source folder and to the root, so they must be bare names as
        /// GetAllFilesAndDirectories returns them; the loop stops at the first failed move, leaving
        /// earlier moves in place.
        /// </summary>
        private void MoveFiles(List<string> files, UsbDisk removableDevice, string uefiDirectory)
        {
            var sourceDirectory = removableDevice.Name + uefiDirectory;
            var destinationDirectory = removableDevice.Name + "\\";

            log.Info(string.Format(Resources.LogMessage_MovingFiles, sourceDirectory, destinationDirectory));

            foreach (string file in files)
            {
                var source = sourceDirectory + file;
                var destination = destinationDirectory + file;

                try
                {
                    // The attributes choose between Directory.Move and File.Move; both throw when
                    // the target name already exists at the root, which surfaces as
                    // FileIoException.
                    var attr = File.GetAttributes(source);
                    if ((attr & FileAttributes.Directory) == FileAttributes.Directory)
                        Directory.Move(source, destination);
                    else
                        File.Move(source, destination);
                }
                catch (Exception)
                {
                    log.Error(string.Format(Resources.LogMessage_ErrorMovingFiles, source, destination));
                    throw new FileIoException();
                }
            }
        }

        private void IdentifyUefi2SetMandatoryFiles(UsbDisk removableDevice)
        {
            // Runs after extraction, so the search covers the extracted tree as well as the
            // freshly formatted root.
            var uefiBinaries = Directory.GetFiles(removableDevice.Name, "*.efi", SearchOption.AllDirectories);
            // Any .efi path with a backslash directly before Drivers, matched case-sensitively,
            // selects the multi-binary layout with four required root names.
            Regex r = new Regex("\\\\?.*\\\\(?=Drivers)");
            this.mandatoryFiles = new List<string>();

            foreach (var uefiBinary in uefiBinaries)
            {
                var m = r.Match(uefiBinary);
                if (m.Success)
                {
                    this.singleBinary = false;
                    this.mandatoryFiles.Add("Drivers");
                    this.mandatoryFiles.Add("Lang");
                    this.mandatoryFiles.Add("efi");
                    this.mandatoryFiles.Add("UserInterface.efi");
                    return;
                }
            }

            // Reached only when no .efi path matched, so just an efi folder is required at the
            // root.
            this.singleBinary = true;
            this.mandatoryFiles.Add("efi");
        }

        private void CheckImageExtraction(UsbDisk removableDevice)
        {
            // Lists the root after ConvertToUefiBootable has moved the entries up and removed
            // ExtractedFiles.
            var allFilesAndDirectories = this.GetAllFilesAndDirectories(removableDevice, "\\");

            foreach (var file in this.mandatoryFiles)
            {
                // A mandatory name passes when a root entry has that whole name, ignoring case, for
                // example Lang against LANG.
                int fileCount = allFilesAndDirectories.FindAll(s => string.Equals(Path.GetFileName(s), file, StringComparison.OrdinalIgnoreCase)).Count;

                // A single missing name fails the whole image.
                if (fileCount == 0)
                {
                    log.Error(Resources.LogMessage_ErrorLdiagImageInvalid);
                    throw new InvalidImageException();
                }
            }
        }
    }
}
