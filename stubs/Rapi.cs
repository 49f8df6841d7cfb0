// Stand-in for OpenNETCF.Desktop.Communication, the ActiveSync (RAPI) link to a Windows Mobile device.
// The device is a folder on this computer named by the VISONENOTE_DEVICE variable: device paths such as
// \Program Files\x map under it, and the device registry is kept in its file "registry.txt".
// With the variable unset or the folder absent, no device is connected.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace OpenNETCF.Desktop.Communication
{
    public enum SystemFolders
    {
        Programs = 2
    }

    public struct SYSTEM_INFO
    {
        public ushort wProcessorArchitecture;
    }

    public struct SYSTEM_POWER_STATUS_EX
    {
        public byte ACLineStatus;
        public byte BatteryLifePercent;
    }

    public struct STORE_INFORMATION
    {
        public long dwFreeSize;
    }

    public class FileInformation
    {
        public string FileName;
        public uint FileAttributes;
    }

    public class FileList : List<FileInformation>
    {
    }

    static class Device
    {
        public static string Root
        {
            get { return Environment.GetEnvironmentVariable("VISONENOTE_DEVICE"); }
        }

        public static string Map(string devicePath)
        {
            return Path.Combine(Root, devicePath.Replace('\\', '/').TrimStart('/'));
        }
    }

    public class RAPI
    {
        public bool Connected { get; private set; }

        /// <summary>
        /// Both arguments are ignored and the call returns at once, where the real library uses
        /// them to wait for the device. In this stub the device counts as connected only when the
        /// device folder exists.
        /// </summary>
        public void Connect(bool waitForInit, int timeoutSeconds)
        {
            Connected = Device.Root != null && Directory.Exists(Device.Root);
        }

        public void Disconnect()
        {
            Connected = false;
        }

        public bool DeviceFileExists(string devicePath)
        {
            return File.Exists(Device.Map(devicePath)) || Directory.Exists(Device.Map(devicePath));
        }

        public void CreateDeviceDirectory(string devicePath)
        {
            string path = Device.Map(devicePath).TrimEnd('/');
            if (!Directory.Exists(Path.GetDirectoryName(path)))
            {
                throw new IOException("The device has no folder for " + devicePath);
            }
            Directory.CreateDirectory(path);
        }

        public void CopyFileToDevice(string localFile, string devicePath)
        {
            File.Copy(localFile, Device.Map(devicePath));
        }

        public void DeleteDeviceFile(string devicePath)
        {
            File.Delete(Device.Map(devicePath));
        }

        public void RemoveDeviceDirectory(string devicePath)
        {
            Directory.Delete(Device.Map(devicePath));
        }

        public void CreateDeviceShortcut(string shortcutPath, string target)
        {
            File.WriteAllText(Device.Map(shortcutPath), target.Length + "#" + target);
        }

        /// <summary>
        /// The folder argument is ignored and every request gets the Start Menu Programs path. The
        /// real call looks up the requested folder on the device.
        /// </summary>
        public string GetDeviceSystemFolderPath(SystemFolders folder)
        {
            return "\\Windows\\Start Menu\\Programs";
        }

        public FileList EnumFiles(string pattern)
        {
            int pos = pattern.LastIndexOf('\\');
            string folder = Device.Map(pattern.Substring(0, pos + 1));
            if (!Directory.Exists(folder))
            {
                return null;
            }
            FileList files = new FileList();
            foreach (string entry in Directory.GetFileSystemEntries(folder, pattern.Substring(pos + 1)))
            {
                FileInformation file = new FileInformation();
                file.FileName = Path.GetFileName(entry);
                file.FileAttributes = (uint)File.GetAttributes(entry);
                files.Add(file);
            }
            return files;
        }

        /// <summary>
        /// This always reports architecture 5 instead of reading it from a device.
        /// </summary>
        public void GetDeviceSystemInfo(out SYSTEM_INFO info)
        {
            info = new SYSTEM_INFO();
            info.wProcessorArchitecture = 5;
        }

        /// <summary>
        /// These are fixed values, AC power on and a full battery, where the real call reads the
        /// device's state.
        /// </summary>
        public void GetDeviceSystemPowerStatus(out SYSTEM_POWER_STATUS_EX status)
        {
            status = new SYSTEM_POWER_STATUS_EX();
            status.ACLineStatus = 1;
            status.BatteryLifePercent = 100;
        }

        /// <summary>
        /// This reports the free space of the host drive that holds the device folder, not of a
        /// device store. That drive is the one with the longest root that prefixes the folder path.
        /// </summary>
        public void GetDeviceStoreInformation(out STORE_INFORMATION info)
        {
            string folder = Path.GetFullPath(Device.Root);
            DriveInfo drive = DriveInfo.GetDrives().Where(d => folder.StartsWith(d.RootDirectory.FullName))
                .OrderBy(d => d.RootDirectory.FullName.Length).Last();
            info = new STORE_INFORMATION();
            info.dwFreeSize = drive.AvailableFreeSpace;
        }
    }

    public static class CERegistry
    {
        public static readonly CERegistryKey LocalMachine = new CERegistryKey("");
    }

    public class CERegistryKey
    {
        readonly string name;

        internal CERegistryKey(string name)
        {
            this.name = name;
        }

        static string StoreFile
        {
            get { return Path.Combine(Device.Root, "registry.txt"); }
        }

        static Dictionary<string, Dictionary<string, string>> Load()
        {
            Dictionary<string, Dictionary<string, string>> keys = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
            Dictionary<string, string> values = null;
            foreach (string line in File.Exists(StoreFile) ? File.ReadAllLines(StoreFile) : new string[0])
            {
                if (line.StartsWith("["))
                {
                    values = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                    keys[line.Substring(1, line.Length - 2)] = values;
                }
                else
                {
                    int pos = line.IndexOf('=');
                    values[line.Substring(0, pos)] = line.Substring(pos + 1);
                }
            }
            return keys;
        }

        static void Save(Dictionary<string, Dictionary<string, string>> keys)
        {
            List<string> lines = new List<string>();
            foreach (KeyValuePair<string, Dictionary<string, string>> key in keys)
            {
                lines.Add("[" + key.Key + "]");
                lines.AddRange(key.Value.Select(value => value.Key + "=" + value.Value));
            }
            File.WriteAllLines(StoreFile, lines);
        }

        string SubKeyName(string subKey)
        {
            return (name + "\\" + subKey).Trim('\\');
        }

        public CERegistryKey CreateSubKey(string subKey)
        {
            Dictionary<string, Dictionary<string, string>> keys = Load();
            string path = SubKeyName(subKey);
            for (string key = path; key != ""; key = key.Contains('\\') ? key.Substring(0, key.LastIndexOf('\\')) : "")
            {
                if (!keys.ContainsKey(key))
                {
                    keys[key] = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
                }
            }
            Save(keys);
            return new CERegistryKey(path);
        }

        /// <summary>
        /// The writable flag is ignored, so every key returned here can be written.
        /// </summary>
        public CERegistryKey OpenSubKey(string subKey, bool writable)
        {
            return Load().ContainsKey(SubKeyName(subKey)) ? new CERegistryKey(SubKeyName(subKey)) : null;
        }

        public object GetValue(string valueName)
        {
            string value = null;
            Dictionary<string, string> values;
            if (Load().TryGetValue(name, out values))
            {
                values.TryGetValue(valueName, out value);
            }
            return value;
        }

        /// <summary>
        /// Each value is stored as its ToString text, so its type is lost, unlike in a device
        /// registry.
        /// </summary>
        public void SetValue(string valueName, object value)
        {
            Dictionary<string, Dictionary<string, string>> keys = Load();
            keys[name][valueName] = value.ToString();
            Save(keys);
        }

        public void DeleteValue(string valueName)
        {
            DeleteValue(valueName, true);
        }

        public void DeleteValue(string valueName, bool throwOnMissingValue)
        {
            Dictionary<string, Dictionary<string, string>> keys = Load();
            if (!keys[name].Remove(valueName) && throwOnMissingValue)
            {
                throw new ArgumentException("The device registry key " + name + " has no value " + valueName);
            }
            Save(keys);
        }

        public void DeleteSubKey(string subKey, bool throwOnMissingSubKey)
        {
            Dictionary<string, Dictionary<string, string>> keys = Load();
            string path = SubKeyName(subKey);
            if (!keys.Remove(path) && throwOnMissingSubKey)
            {
                throw new ArgumentException("The device registry has no key " + path);
            }
            Save(keys);
        }

        /// <summary>
        /// This does nothing, because each call here reads and writes registry.txt itself. The real
        /// class releases the key handle.
        /// </summary>
        public void Close()
        {
        }
    }
}
