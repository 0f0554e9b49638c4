/*
 * Looks up a file extension under HKEY_CLASSES_ROOT and reads the ProgID stored as that key's
 * default value. The constructor makes sure the extension starts with a dot, and Exists and ProgID
 * each reopen the key on every read. Registry errors become false or an empty string rather than
 * exceptions.
 */
using Microsoft.Win32;
using System;

namespace WelreLin.Helpers.FileAssociation
{
    public class CustomFileAssociationInfo
    {
        private string extension;

        public CustomFileAssociationInfo(string extension)
        {
            this.extension = extension ?? throw new ArgumentNullException("extension");

            // Ensure the extension starts with a dot.
            if (!this.extension.StartsWith("."))
            {
                // For example "txt" becomes ".txt", while ".txt" is kept as is and an empty string
                // becomes ".".
                this.extension = "." + this.extension;
            }
        }

        // Public property to get or set the extension.
        public string Extension
        {
            get { return extension; }
            set { extension = value; }
        }

        public bool Exists
        {
            get
            {
                try
                {
                    // Opened read-only and disposed at once, since only the key's presence
                    // matters.
                    using (RegistryKey extensionKey = Registry.ClassesRoot.OpenSubKey(extension, false))
                    {
                        return extensionKey != null;
                    }
                }
                catch
                {
                    return false;
                }
            }
        }

        public string ProgID
        {
            get
            {
                return GetProgID();
            }
        }

        protected string GetProgID()
        {
            if (!Exists)
            {
                return string.Empty;
            }

            try
            {
                using var extensionKey = Registry.ClassesRoot.OpenSubKey(extension, false);
                // The unnamed default value holds the ProgID; a missing key or value yields an
                // empty string.
                return (extensionKey?.GetValue(string.Empty)?.ToString()) ?? string.Empty;
            }
            catch
            {
                return string.Empty;
            }
        }
    }
}
