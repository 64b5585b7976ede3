using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Evritra.BootableGenerator.Domain
{
    /// <summary>
    /// 7-Zip's listing of the image. It fails when a mandatory pattern matches no entry.
    /// </summary>
    public class CheckImageProgram : ExternalProgram
    {
        public CheckImageProgram()
        {
            this.MandatoryFiles = new List<string>();
        }

        public string ImageFileSource { get; set; }

        /// <summary>
        /// Regular expressions, each of which some entry path must match, ignoring case.
        /// </summary>
        public List<string> MandatoryFiles { get; private set; }

        public override string FileName
        {
            get { return "7z.exe"; }
        }

        public override string Arguments
        {
            get { return "l \"" + this.ImageFileSource + "\""; }
        }

        protected override bool IsSucceeded(string output)
        {
            // The entries of the listing stand between its two dashed lines.
            var entries = output.Split('\n')
                                .SkipWhile(line => !line.StartsWith("---"))
                                .Skip(1)
                                .TakeWhile(line => !line.StartsWith("---"))
                                .ToList();
            return this.MandatoryFiles.All(pattern => entries.Any(entry => Regex.IsMatch(entry, pattern, RegexOptions.IgnoreCase)));
        }
    }
}
