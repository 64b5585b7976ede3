namespace Evritra.BootableGenerator
{
    /// <summary>
    /// This class implements all the utility functions needed throughout the project.
    /// </summary>
    public static class Utils
    {
        #region Methods

        /// <summary>
        /// Convert bytes to Kb
        /// </summary>
        /// <param name="value">The value in bytes</param>
        /// <returns>The value in Kb</returns>
        public static ulong ConvertBytesToKB(ulong value)
        {
            // Units are binary (1024), and integer division truncates, so 1,535 bytes gives 1.
            return value / 1024;
        }

        /// <summary>
        /// Convert bytes to MB
        /// </summary>
        /// <param name="value">The value in bytes</param>
        /// <returns>The value in MB</returns>
        public static ulong ConvertBytesToMB(ulong value)
        {
            return ConvertBytesToKB(value) / 1024;
        }

        /// <summary>
        /// Convert bytes to GB
        /// </summary>
        /// <param name="value">The value in bytes</param>
        /// <returns>The value in GB</returns>
        public static ulong ConvertBytesToGB(ulong value)
        {
            // Truncation compounds at each step. For example, 1,073,741,823 bytes, one short of
            // 1024³, gives 0.
            return ConvertBytesToMB(value) / 1024;
        }
        #endregion Methods  
    }
}
