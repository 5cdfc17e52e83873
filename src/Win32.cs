/*
 * Declares Unicode P/Invoke entry points for reading and writing keys in INI files.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace SolmeLin
{
    // kernel32's INI file calls, used by Load_Click and Save_Click.
    static class Win32
    {
        /// <summary>
        /// Copies the value, or lpDefault when the key is missing, into lpReturnedString, truncated
        /// to nSize characters, and returns the count copied.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern uint GetPrivateProfileString(string lpAppName, string lpKeyName, string lpDefault, StringBuilder lpReturnedString, int nSize, string lpFileName);

        /// <summary>
        /// A null lpString deletes the key.
        /// </summary>
        [DllImport("kernel32.dll", CharSet = CharSet.Unicode)]
        public static extern bool WritePrivateProfileString(string lpAppName, string lpKeyName, string lpString, string lpFileName);
    }
}
