using PictureProcess.Properties;

namespace PictureProcess.Helpers
{
    public static class ResourceLanguageHelper
    {
        /// <summary>
        /// The string of that key in Properties/Resources.
        /// </summary>
        public static string GetValue(string key)
        {
            return Resources.ResourceManager.GetString(key, Resources.Culture);
        }
    }
}
