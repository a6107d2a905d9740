using System;
using System.IO;
using System.Net.NetworkInformation;
using System.Text;

namespace MessageAssist.MachineInfo
{
    /// <summary>
    /// Identifies the machine for licence activation. Each value is read from the system where it
    /// answers, and is an empty string where it does not.
    /// </summary>
    public class GetInfo
    {
        /// <summary>
        /// Stands for the system volume's serial: the first 8 hex digits of the machine id
        /// (/etc/machine-id, else /var/lib/dbus/machine-id), upper case. The drive is not used:
        /// the id belongs to the whole system.
        /// </summary>
        public string GetVolumeSerial(string drive)
        {
            foreach (string path in new string[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                try
                {
                    string id = File.ReadAllText(path).Trim();
                    if (id.Length >= 8)
                        return id.Substring(0, 8).ToUpper();
                }
                catch (Exception)
                {
                }
            }
            return "";
        }

        /// <summary>
        /// The physical address of the first active (Up) non-loopback interface that has one, as
        /// upper-case hex digits without separators.
        /// </summary>
        public string GetMACAddress()
        {
            try
            {
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    if (ni.OperationalStatus != OperationalStatus.Up || ni.NetworkInterfaceType == NetworkInterfaceType.Loopback)
                        continue;
                    string mac = ni.GetPhysicalAddress().ToString();
                    if (mac.Length > 0)
                        return mac;
                }
            }
            catch (Exception)
            {
            }
            return "";
        }

        /// <summary>
        /// 16 upper-case hex digits taken from the first processor's identifying lines in
        /// /proc/cpuinfo (vendor, family, model and stepping on x86; implementer, architecture,
        /// variant, part and revision on ARM).
        /// </summary>
        public string GetCPUId()
        {
            string[] keys = { "vendor_id", "cpu family", "model", "stepping", "CPU implementer", "CPU architecture", "CPU variant", "CPU part", "CPU revision" };
            StringBuilder sb = new StringBuilder();
            try
            {
                foreach (string line in File.ReadAllLines("/proc/cpuinfo"))
                {
                    if (line.Trim().Length == 0)
                    {
                        if (sb.Length > 0)
                            break;
                        continue;
                    }
                    int colon = line.IndexOf(':');
                    if (colon < 0)
                        continue;
                    if (Array.IndexOf(keys, line.Substring(0, colon).Trim()) >= 0)
                        sb.Append(line.Substring(colon + 1).Trim()).Append(';');
                }
            }
            catch (Exception)
            {
                return "";
            }
            if (sb.Length == 0)
                return "";
            return Hashing.Hash(sb.ToString(), Hashing.HashingTypes.SHA1).Substring(0, 16);
        }
    }
}
