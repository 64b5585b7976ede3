using System;
using System.ComponentModel;
using System.IO;
using System.IO.Compression;
using Evritra.BootableGenerator.Domain;
using Evritra.BootableGenerator.Domain.UsbManager;
using Evritra.BootableGenerator.Properties;
using Xunit;

namespace Evritra.BootableGenerator.Tests
{
    /// <summary>
    /// Generation, as WorkerBootableDecorator runs it on its BackgroundWorker: through
    /// BootableDecorator.Generate into UefiBootable.Generate. WPF's dispatcher, which the worker
    /// decorator needs, is missing under Mono. A temporary folder plays the drive; format.com and
    /// 7z.exe are the stand-ins in stubs/.
    /// </summary>
    public class UefiBootableTests : IDisposable
    {
        private readonly string folder;
        private readonly string drive;

        public UefiBootableTests()
        {
            this.folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            this.drive = Path.Combine(this.folder, "drive");
            Directory.CreateDirectory(this.drive);
            File.WriteAllText(Path.Combine(this.drive, "old.txt"), "old");
        }

        public void Dispose()
        {
            Directory.Delete(this.folder, true);
        }

        [Fact]
        public void Generate_MovesTheBootFilesToTheRootOfTheFormattedDrive()
        {
            var context = this.Context(this.Image("efi/boot/BOOTX64.efi"), this.drive, 1UL << 30);

            Result result = Run(context);

            Assert.Null(result.Thrown);
            Assert.True(result.Finished);
            Assert.False(result.Failed);
            Assert.False(File.Exists(Path.Combine(this.drive, "old.txt")));
            Assert.True(File.Exists(Path.Combine(this.drive, "efi", "boot", "BOOTX64.efi")));
            Assert.False(Directory.Exists(Path.Combine(this.drive, "ExtractedFiles")));
            Assert.False(context.IsRunning);
        }

        [Fact]
        public void Generate_ReportsEachFailureThroughOnErrorAndTheContext()
        {
            string image = this.Image("efi/boot/BOOTX64.efi");
            string iso = Path.Combine(this.folder, "image.iso");
            File.Copy(image, iso);

            AssertFails(this.Context(iso, this.drive, 1UL << 30), Resources.InvalidImage_Message);
            AssertFails(this.Context(image, this.drive, 10), Resources.NoAvailableSpace_Message);
            AssertFails(this.Context(image, Path.Combine(this.folder, "missing"), 1UL << 30), Resources.FormatRemovableDevice_Message);
            AssertFails(this.Context(this.Image("efi/boot/grub.efi"), this.drive, 1UL << 30), Resources.InvalidImage_Message);
        }

        [Fact]
        public void Cancel_StopsTheRunBeforeTheNextStageAndFinishesIt()
        {
            var context = this.Context(this.Image("efi/boot/BOOTX64.efi"), this.drive, 1UL << 30);

            // The window cancels while the space check reports 20%, before formatting.
            Result result = Run(context, (decorator, progress) =>
            {
                if (progress == 20)
                {
                    decorator.Cancel(decorator, context);
                }
            });

            Assert.Null(result.Thrown);
            Assert.True(result.Finished);
            Assert.False(result.Failed);
            Assert.True(context.IsCancelled);
            Assert.True(File.Exists(Path.Combine(this.drive, "old.txt")));

            // The window's decorator, asked to cancel again once no run is going.
            IBootable bootable = new UefiBootable();
            var worker = new WorkerBootableDecorator(ref bootable);
            Assert.Null(Record.Exception(() => worker.Cancel(worker, context)));
        }

        private static void AssertFails(BootableContextImpl context, string message)
        {
            Result result = Run(context);

            Assert.NotNull(result.Thrown);
            Assert.True(result.Failed);
            Assert.False(result.Finished);
            Assert.True(context.HasError);
            Assert.Equal(message, context.ExceptionCaughtedMessage);
            Assert.False(context.IsRunning);
        }

        private static Result Run(BootableContext context, Action<Decorator, int> onProgress = null)
        {
            var result = new Result();
            IBootable bootable = new UefiBootable();
            bootable.OnFinish += (sender, c) => result.Finished = true;
            bootable.OnError += (sender, c) => result.Failed = true;
            var decorator = new Decorator(ref bootable);
            var worker = new BackgroundWorker { WorkerReportsProgress = true };
            if (onProgress != null)
            {
                worker.ProgressChanged += (sender, e) => onProgress(decorator, e.ProgressPercentage);
            }
            result.Thrown = Record.Exception(() => decorator.Generate(worker, context));
            return result;
        }

        private BootableContextImpl Context(string image, string driveName, ulong size)
        {
            return new BootableContextImpl
            {
                Args = new BootableArgs
                {
                    UsbDevice = new UsbDisk { Name = driveName, Size = size },
                    BootableDeviceLabel = "UEFI_BOOT",
                    FileSrc = image
                }
            };
        }

        /// <summary>
        /// A .zip image in the temporary folder holding one entry.
        /// </summary>
        private string Image(string entry)
        {
            string path = Path.Combine(this.folder, Path.GetRandomFileName() + ".zip");
            using (ZipArchive archive = ZipFile.Open(path, ZipArchiveMode.Create))
            using (var writer = new StreamWriter(archive.CreateEntry(entry).Open()))
            {
                writer.Write("boot");
            }
            return path;
        }

        private class Result
        {
            public bool Finished;
            public bool Failed;
            public Exception Thrown;
        }

        private class Decorator : BootableDecorator
        {
            public Decorator(ref IBootable bootable) : base(ref bootable)
            {
            }
        }
    }
}
