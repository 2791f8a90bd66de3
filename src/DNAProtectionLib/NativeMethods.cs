using System.Runtime.InteropServices;
using System.Text;

namespace DNAProtectionLib
{
    /// <summary>
    /// Entry points of DNA.dll, the licensing client; each returns a result code.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// Result code for no error.
        /// </summary>
        internal const int ERROR_NONE = 0;

        /// <summary>
        /// Result code for an activation code that must be reactivated.
        /// </summary>
        internal const int ERROR_REACTIVATION_EXPECTED = 9;

        /// <summary>
        /// Checks that the product has a valid licence on this computer.
        /// </summary>
        [DllImport("DNA.dll")]
        internal static extern int DNA_Validate(string product_key);

        /// <summary>
        /// Asks the licence server about an activation code.
        /// </summary>
        [DllImport("DNA.dll")]
        internal static extern int DNA_Query(string product_key, string activation_code);

        /// <summary>
        /// Activates an activation code with the account's password and email.
        /// </summary>
        [DllImport("DNA.dll")]
        internal static extern int DNA_Activate(string product_key, string activation_code, string password, string email);

        /// <summary>
        /// Reactivates an activation code and changes the account's password.
        /// </summary>
        [DllImport("DNA.dll")]
        internal static extern int DNA_Reactivate(string product_key, string activation_code, string password, string new_password);

        /// <summary>
        /// Asks for the password of an activation code to be sent again.
        /// </summary>
        [DllImport("DNA.dll")]
        internal static extern int DNA_SendPassword(string product_key, string activation_code);

        /// <summary>
        /// Writes the text for a result code into msg; returns 0 when it did.
        /// </summary>
        [DllImport("DNA.dll")]
        internal static extern int DNA_Error(int error_no, StringBuilder msg, int msg_size);
    }
}
