namespace Evritra.BootableGenerator.Properties
{
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    public class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Evritra.BootableGenerator.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        public static string AboutText
        {
            get
            {
                return ResourceManager.GetString("AboutText", resourceCulture);
            }
        }

        public static string CommunicationError_Message
        {
            get
            {
                return ResourceManager.GetString("CommunicationError_Message", resourceCulture);
            }
        }

        public static string Copyright
        {
            get
            {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }

        public static string FileIo_Message
        {
            get
            {
                return ResourceManager.GetString("FileIo_Message", resourceCulture);
            }
        }

        public static string FormatRemovableDevice_Message
        {
            get
            {
                return ResourceManager.GetString("FormatRemovableDevice_Message", resourceCulture);
            }
        }

        public static string HandleIo_Message
        {
            get
            {
                return ResourceManager.GetString("HandleIo_Message", resourceCulture);
            }
        }

        public static string ImageExtractionError_Message
        {
            get
            {
                return ResourceManager.GetString("ImageExtractionError_Message", resourceCulture);
            }
        }

        public static string InvalidDeviceSelected_Text
        {
            get
            {
                return ResourceManager.GetString("InvalidDeviceSelected_Text", resourceCulture);
            }
        }

        public static string InvalidDeviceSelected_Title
        {
            get
            {
                return ResourceManager.GetString("InvalidDeviceSelected_Title", resourceCulture);
            }
        }

        public static string InvalidDrive_Message
        {
            get
            {
                return ResourceManager.GetString("InvalidDrive_Message", resourceCulture);
            }
        }

        public static string InvalidFilePointer_Message
        {
            get
            {
                return ResourceManager.GetString("InvalidFilePointer_Message", resourceCulture);
            }
        }

        public static string InvalidHandle_Message
        {
            get
            {
                return ResourceManager.GetString("InvalidHandle_Message", resourceCulture);
            }
        }

        public static string InvalidImage_Message
        {
            get
            {
                return ResourceManager.GetString("InvalidImage_Message", resourceCulture);
            }
        }

        public static string InvalidNumberOfBytes_Message
        {
            get
            {
                return ResourceManager.GetString("InvalidNumberOfBytes_Message", resourceCulture);
            }
        }

        public static string LogMessage_AvailableSpace
        {
            get
            {
                return ResourceManager.GetString("LogMessage_AvailableSpace", resourceCulture);
            }
        }

        public static string LogMessage_BootableFileSelected
        {
            get
            {
                return ResourceManager.GetString("LogMessage_BootableFileSelected", resourceCulture);
            }
        }

        public static string LogMessage_BootableFileSelectionCanceled
        {
            get
            {
                return ResourceManager.GetString("LogMessage_BootableFileSelectionCanceled", resourceCulture);
            }
        }

        public static string LogMessage_ChangingMbr
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ChangingMbr", resourceCulture);
            }
        }

        public static string LogMessage_CheckingImageExtension
        {
            get
            {
                return ResourceManager.GetString("LogMessage_CheckingImageExtension", resourceCulture);
            }
        }

        public static string LogMessage_CheckingLdiagImage
        {
            get
            {
                return ResourceManager.GetString("LogMessage_CheckingLdiagImage", resourceCulture);
            }
        }

        public static string LogMessage_CheckingUsbRemovableDevicesAvailable
        {
            get
            {
                return ResourceManager.GetString("LogMessage_CheckingUsbRemovableDevicesAvailable", resourceCulture);
            }
        }

        public static string LogMessage_ClosingWindows
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ClosingWindows", resourceCulture);
            }
        }

        public static string LogMessage_CreatingDirectory
        {
            get
            {
                return ResourceManager.GetString("LogMessage_CreatingDirectory", resourceCulture);
            }
        }

        public static string LogMessage_DeletingDirectory
        {
            get
            {
                return ResourceManager.GetString("LogMessage_DeletingDirectory", resourceCulture);
            }
        }

        public static string LogMessage_DeviceLabelChanged
        {
            get
            {
                return ResourceManager.GetString("LogMessage_DeviceLabelChanged", resourceCulture);
            }
        }

        public static string LogMessage_DevicesLoaded
        {
            get
            {
                return ResourceManager.GetString("LogMessage_DevicesLoaded", resourceCulture);
            }
        }

        public static string LogMessage_ErasingMbr
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ErasingMbr", resourceCulture);
            }
        }

        public static string LogMessage_ErrorLdiagImageInvalid
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ErrorLdiagImageInvalid", resourceCulture);
            }
        }

        public static string LogMessage_ErrorMbrNoChanged
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ErrorMbrNoChanged", resourceCulture);
            }
        }

        public static string LogMessage_ErrorMovingFiles
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ErrorMovingFiles", resourceCulture);
            }
        }

        public static string LogMessage_ErrorNoFormatedDevice
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ErrorNoFormatedDevice", resourceCulture);
            }
        }

        public static string LogMessage_ErrorToCreatingDirectory
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ErrorToCreatingDirectory", resourceCulture);
            }
        }

        public static string LogMessage_ErrorToDeleteDirectory
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ErrorToDeleteDirectory", resourceCulture);
            }
        }

        public static string LogMessage_ErrorUSBNoFreeSpace
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ErrorUSBNoFreeSpace", resourceCulture);
            }
        }

        public static string LogMessage_ExtractingFiles
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ExtractingFiles", resourceCulture);
            }
        }

        public static string LogMessage_FilesExtracted
        {
            get
            {
                return ResourceManager.GetString("LogMessage_FilesExtracted", resourceCulture);
            }
        }

        public static string LogMessage_FilesInstalled
        {
            get
            {
                return ResourceManager.GetString("LogMessage_FilesInstalled", resourceCulture);
            }
        }

        public static string LogMessage_FormatedDevice
        {
            get
            {
                return ResourceManager.GetString("LogMessage_FormatedDevice", resourceCulture);
            }
        }

        public static string LogMessage_FormattingDevice
        {
            get
            {
                return ResourceManager.GetString("LogMessage_FormattingDevice", resourceCulture);
            }
        }

        public static string LogMessage_GenerationCompleted
        {
            get
            {
                return ResourceManager.GetString("LogMessage_GenerationCompleted", resourceCulture);
            }
        }

        public static string LogMessage_GenerationFailed
        {
            get
            {
                return ResourceManager.GetString("LogMessage_GenerationFailed", resourceCulture);
            }
        }

        public static string LogMessage_GenerationStarted
        {
            get
            {
                return ResourceManager.GetString("LogMessage_GenerationStarted", resourceCulture);
            }
        }

        public static string LogMessage_ImageExtractionError
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ImageExtractionError", resourceCulture);
            }
        }

        public static string LogMessage_InstallingFiles
        {
            get
            {
                return ResourceManager.GetString("LogMessage_InstallingFiles", resourceCulture);
            }
        }

        public static string LogMessage_LdiagImageChecked
        {
            get
            {
                return ResourceManager.GetString("LogMessage_LdiagImageChecked", resourceCulture);
            }
        }

        public static string LogMessage_MbrChanged
        {
            get
            {
                return ResourceManager.GetString("LogMessage_MbrChanged", resourceCulture);
            }
        }

        public static string LogMessage_MbrErased
        {
            get
            {
                return ResourceManager.GetString("LogMessage_MbrErased", resourceCulture);
            }
        }

        public static string LogMessage_MovingFiles
        {
            get
            {
                return ResourceManager.GetString("LogMessage_MovingFiles", resourceCulture);
            }
        }

        public static string LogMessage_NumberDevices
        {
            get
            {
                return ResourceManager.GetString("LogMessage_NumberDevices", resourceCulture);
            }
        }

        public static string LogMessage_SelectingBootableFile
        {
            get
            {
                return ResourceManager.GetString("LogMessage_SelectingBootableFile", resourceCulture);
            }
        }

        public static string LogMessage_SelectingUsbDevice
        {
            get
            {
                return ResourceManager.GetString("LogMessage_SelectingUsbDevice", resourceCulture);
            }
        }

        public static string LogMessage_Started
        {
            get
            {
                return ResourceManager.GetString("LogMessage_Started", resourceCulture);
            }
        }

        public static string LogMessage_USBDeviceSelected
        {
            get
            {
                return ResourceManager.GetString("LogMessage_USBDeviceSelected", resourceCulture);
            }
        }

        public static string LogMessage_UserCanceled
        {
            get
            {
                return ResourceManager.GetString("LogMessage_UserCanceled", resourceCulture);
            }
        }

        public static string LogMessage_ValidationFreeSpace
        {
            get
            {
                return ResourceManager.GetString("LogMessage_ValidationFreeSpace", resourceCulture);
            }
        }

        public static string MainWindow_About_Button
        {
            get
            {
                return ResourceManager.GetString("MainWindow_About_Button", resourceCulture);
            }
        }

        public static string MainWindow_Bootable_Generate_Label
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Bootable_Generate_Label", resourceCulture);
            }
        }

        public static string MainWindow_Cancel_Button
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Cancel_Button", resourceCulture);
            }
        }

        public static string MainWindow_Empty_Removable_Devices_Label
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Empty_Removable_Devices_Label", resourceCulture);
            }
        }

        public static string MainWindow_File_Types_Label
        {
            get
            {
                return ResourceManager.GetString("MainWindow_File_Types_Label", resourceCulture);
            }
        }

        public static string MainWindow_Generate_Button
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Generate_Button", resourceCulture);
            }
        }

        public static string MainWindow_Generating_ProgressBar
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Generating_ProgressBar", resourceCulture);
            }
        }

        public static string MainWindow_InvalidCharacters
        {
            get
            {
                return ResourceManager.GetString("MainWindow_InvalidCharacters", resourceCulture);
            }
        }

        public static string MainWindow_LabelToolTip
        {
            get
            {
                return ResourceManager.GetString("MainWindow_LabelToolTip", resourceCulture);
            }
        }

        public static string MainWindow_Locate_File_Label
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Locate_File_Label", resourceCulture);
            }
        }

        public static string MainWindow_Removable_Device_Name_Label
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Removable_Device_Name_Label", resourceCulture);
            }
        }

        public static string MainWindow_Search_Button
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Search_Button", resourceCulture);
            }
        }

        public static string MainWindow_Select_Device_Label
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Select_Device_Label", resourceCulture);
            }
        }

        public static string MainWindow_Title
        {
            get
            {
                return ResourceManager.GetString("MainWindow_Title", resourceCulture);
            }
        }

        public static string MessageBox_AdditionalErrorMesssage
        {
            get
            {
                return ResourceManager.GetString("MessageBox_AdditionalErrorMesssage", resourceCulture);
            }
        }

        public static string MessageBox_CloseApplication_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_CloseApplication_Text", resourceCulture);
            }
        }

        public static string MessageBox_CloseApplication_Title
        {
            get
            {
                return ResourceManager.GetString("MessageBox_CloseApplication_Title", resourceCulture);
            }
        }

        public static string MessageBox_CloseWindowsAndFormat_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_CloseWindowsAndFormat_Text", resourceCulture);
            }
        }

        public static string MessageBox_CloseWindowsAndFormat_Title
        {
            get
            {
                return ResourceManager.GetString("MessageBox_CloseWindowsAndFormat_Title", resourceCulture);
            }
        }

        public static string MessageBox_CompressedFileNotCompatible_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_CompressedFileNotCompatible_Text", resourceCulture);
            }
        }

        public static string MessageBox_ErrorFreeSpace_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_ErrorFreeSpace_Text", resourceCulture);
            }
        }

        public static string MessageBox_ErrorFreeSpace_Title
        {
            get
            {
                return ResourceManager.GetString("MessageBox_ErrorFreeSpace_Title", resourceCulture);
            }
        }

        public static string MessageBox_FinishedWithSuccess_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_FinishedWithSuccess_Text", resourceCulture);
            }
        }

        public static string MessageBox_FinishedWithSuccess_Title
        {
            get
            {
                return ResourceManager.GetString("MessageBox_FinishedWithSuccess_Title", resourceCulture);
            }
        }

        public static string MessageBox_FormatDevice_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_FormatDevice_Text", resourceCulture);
            }
        }

        public static string MessageBox_FormatDevice_Title
        {
            get
            {
                return ResourceManager.GetString("MessageBox_FormatDevice_Title", resourceCulture);
            }
        }

        public static string MessageBox_InvalidExtensionBootableImage_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_InvalidExtensionBootableImage_Text", resourceCulture);
            }
        }

        public static string MessageBox_InvalidExtensionBootableImage_Title
        {
            get
            {
                return ResourceManager.GetString("MessageBox_InvalidExtensionBootableImage_Title", resourceCulture);
            }
        }

        public static string MessageBox_LabelInvalidCharacters_Message
        {
            get
            {
                return ResourceManager.GetString("MessageBox_LabelInvalidCharacters_Message", resourceCulture);
            }
        }

        public static string MessageBox_LabelInvalidCharacters_Title
        {
            get
            {
                return ResourceManager.GetString("MessageBox_LabelInvalidCharacters_Title", resourceCulture);
            }
        }

        public static string MessageBox_UserCanceledGenerationProcess_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_UserCanceledGenerationProcess_Text", resourceCulture);
            }
        }

        public static string MessageBox_UserCanceledGenerationProcess_Title
        {
            get
            {
                return ResourceManager.GetString("MessageBox_UserCanceledGenerationProcess_Title", resourceCulture);
            }
        }

        public static string MessageBox_UserCancelsGenerationProcess_Text
        {
            get
            {
                return ResourceManager.GetString("MessageBox_UserCancelsGenerationProcess_Text", resourceCulture);
            }
        }

        public static string NoAvailableSpace_Message
        {
            get
            {
                return ResourceManager.GetString("NoAvailableSpace_Message", resourceCulture);
            }
        }

        public static string RevisionText
        {
            get
            {
                return ResourceManager.GetString("RevisionText", resourceCulture);
            }
        }

        public static string SetRemovableDeviceLabel_Message
        {
            get
            {
                return ResourceManager.GetString("SetRemovableDeviceLabel_Message", resourceCulture);
            }
        }

        public static string SetRemovableDeviceMbrException_Message
        {
            get
            {
                return ResourceManager.GetString("SetRemovableDeviceMbrException_Message", resourceCulture);
            }
        }

        public static string Tooltip_Search_Button
        {
            get
            {
                return ResourceManager.GetString("Tooltip_Search_Button", resourceCulture);
            }
        }

        public static string VersionText
        {
            get
            {
                return ResourceManager.GetString("VersionText", resourceCulture);
            }
        }

        public static string ZeroMbrError_Message
        {
            get
            {
                return ResourceManager.GetString("ZeroMbrError_Message", resourceCulture);
            }
        }
    }
}
