/*
 * Reads an extracted package's setup XML and writes or removes the registry entries that link the
 * program to ActiveSync. An instance loads the document once in its constructor. GetFileName then
 * maps each enum member to the name the package stores that file under, and GetVersion reads the
 * package version. The static methods work only on the registry. CreateKeys writes one HKLM key
 * from the shared Version and InstallPath fields, so those must be set before it runs, and the
 * partnership methods add a subkey under every partner key in HKCU or delete it from one.
 */
using System.Xml;
using Microsoft.Win32;

namespace VisoneNote
{
    /// <summary>
    /// Reads the package's _setup.xml and keeps OneNote Mobile's ActiveSync entries on this computer.
    /// </summary>
    class OneNote
    {
        /// <summary>
        /// Each member names a file with its dot written as an underscore. GetFileName turns every
        /// underscore back into a dot, so a file whose own name holds an underscore cannot be
        /// listed here.
        /// </summary>
        public enum OneNoteFileNames
        {
            OneNoteMobile_exe,
            OneNoteMobileIntl_dll,
            OneNoteSyncDevice_dll
        }

        /// <summary>
        /// These fields are static and shared by all instances. CreateKeys writes whatever they
        /// hold when it is called, which is the empty string if nothing has set them.
        /// </summary>
        public static string Version = string.Empty;
        public static string InstallPath = string.Empty;

        XmlDocument setup = new XmlDocument();

        public OneNote(string xmlFilePath)
        {
            setup.Load(xmlFilePath);
        }

        /// <summary>
        /// The name under which the package stores the file, from the Source parm of the file's Extract
        /// characteristic. For example, OneNoteMobile_exe is the FileOperation named OneNoteMobile.exe.
        /// </summary>
        public string GetFileName(OneNoteFileNames file)
        {
            string name = file.ToString().Replace('_', '.');
            // SelectSingleNode returns the first match in document order. When the document has no
            // Extract/Source parm for the name, source is null and the next line throws a
            // NullReferenceException.
            XmlElement source = (XmlElement)setup.SelectSingleNode("//characteristic[@type='FileOperation']//characteristic[@type='" + name + "']/characteristic[@type='Extract']/parm[@name='Source']");
            return source.GetAttribute("value");
        }

        public string GetVersion()
        {
            XmlElement version = (XmlElement)setup.SelectSingleNode("//parm[@name='Version']");
            return version == null ? string.Empty : version.GetAttribute("value");
        }

        public static void CreateKeys()
        {
            // CreateSubKey opens the key when it already exists, so a second call overwrites the
            // three values rather than failing.
            RegistryKey key = Registry.LocalMachine.CreateSubKey(StringEncoder.Decode(Resource1.HLMONDESKTOP));
            key.SetValue(StringEncoder.Decode(Resource1.strDisplayName), StringEncoder.Decode(Resource1.strOneNoteNote));
            key.SetValue(StringEncoder.Decode(Resource1.strVersion), Version);
            key.SetValue(StringEncoder.Decode(Resource1.strInstallPath), InstallPath);
            key.Close();
        }

        public static void DeleteKeys()
        {
            // Passing false makes a missing key no error, so this returns quietly when CreateKeys
            // never ran.
            Registry.LocalMachine.DeleteSubKey(StringEncoder.Decode(Resource1.HLMONDESKTOP), false);
        }

        /// <summary>
        /// Each subkey of ActiveSync's Partners key is one partnership.
        /// </summary>
        public static void CreateOneNoteInAllPartnerships()
        {
            RegistryKey partners = Registry.CurrentUser.OpenSubKey(StringEncoder.Decode(Resource1.HCUPARTNERS), true);
            // With no Partners key there is no partnership to write under, so nothing is written.
            if (partners == null)
            {
                return;
            }
            foreach (string partner in partners.GetSubKeyNames())
            {
                // CreateSubKey also creates any missing intermediate keys below the partner.
                RegistryKey key = partners.CreateSubKey(partner + "\\" + StringEncoder.Decode(Resource1.PARTNERON));
                key.SetValue(StringEncoder.Decode(Resource1.strDisplayName), StringEncoder.Decode(Resource1.strOneNoteNote));
                key.Close();
            }
            partners.Close();
        }

        public static void DeleteOneNoteInPartnership(int index)
        {
            RegistryKey partners = Registry.CurrentUser.OpenSubKey(StringEncoder.Decode(Resource1.HCUPARTNERS), true);
            if (partners == null)
            {
                return;
            }
            string[] names = partners.GetSubKeyNames();
            // The index counts into the order GetSubKeyNames returns, and an index at or past the
            // count deletes nothing.
            if (index < names.Length)
            {
                partners.DeleteSubKey(names[index] + "\\" + StringEncoder.Decode(Resource1.PARTNERON), false);
            }
            partners.Close();
        }
    }
}
