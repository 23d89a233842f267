/*
 * Deletes the "Hide" and "Redirect" values under the local-machine "ControlPanel\GPS Settings"
 * registry key when present, then shows a message saying whether either was removed.
 */
using System.Windows.Forms;

namespace RestoreGpsSettingIcon
{
    class Program
    {
        static void Main(string[] args)
        {
            bool foundit = false;
            // Opened writable, since DeleteValue needs write access; a missing key returns null
            // and leads to the "none found" message.
            Microsoft.Win32.RegistryKey theKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"ControlPanel\GPS Settings", true);
            if (theKey != null)
            {
                // Checking first avoids DeleteValue throwing on an absent value.
                if (theKey.GetValue("Hide") != null)
                {
                    theKey.DeleteValue("Hide");
                    foundit = true;
                }
                if (theKey.GetValue("Redirect") != null)
                {
                    theKey.DeleteValue("Redirect");
                    foundit = true;
                }
                theKey.Close();
            }
            // Either deletion alone is enough to report success.
            if (foundit)
            {
                MessageBox.Show("GPS Redirect Registrykeys Deleted");
            }
            else
            {
                MessageBox.Show("No Keys were found to delete");
            }
        }
    }
}
