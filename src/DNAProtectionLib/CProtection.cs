using System;
using System.Text;

namespace DNAProtectionLib
{
    /// <summary>
    /// Licence checks of the product through DNA.dll.
    /// </summary>
    public class CProtection
    {
        /// <summary>
        /// Size of the buffer for DNA.dll's messages.
        /// </summary>
        private const int MESSAGE_SIZE = 256;

        /// <summary>
        /// Initializes a new instance of the CProtection class.
        /// </summary>
        private CProtection()
        {
        }

        /// <summary>
        /// Gets the one instance that every screen uses.
        /// </summary>
        public static CProtection Instance { get; } = new CProtection();

        /// <summary>
        /// Loads DNA.dll.
        /// </summary>
        /// <returns> False when DNA.dll can't be loaded </returns>
        public bool Initialize()
        {
            try
            {
                GetErrorMessage(NativeMethods.ERROR_NONE);
                return true;
            }
            catch (DllNotFoundException)
            {
                return false;
            }
        }

        /// <summary>
        /// Return software registration status
        /// </summary>
        /// <returns> True when the product has a valid licence on this computer </returns>
        public bool IsSoftwareRegistered()
        {
            return NativeMethods.DNA_Validate(Helper.Instance.ProductKey) == NativeMethods.ERROR_NONE;
        }

        /// <summary>
        /// Tells whether an activation code was activated before and must be reactivated.
        /// </summary>
        /// <param name="key"> Activation code </param>
        /// <returns> True when DNA.dll expects a reactivation </returns>
        public bool IsReactivateSoftware(string key)
        {
            return NativeMethods.DNA_Query(Helper.Instance.ProductKey, key) == NativeMethods.ERROR_REACTIVATION_EXPECTED;
        }

        /// <summary>
        /// Asks for the password of an activation code to be sent again.
        /// </summary>
        /// <param name="key"> Activation code </param>
        /// <param name="pszErrorMsg"> Gets DNA.dll's text for the result </param>
        /// <returns> True when DNA.dll reports no error </returns>
        public bool ResendPassword(string key, ref string pszErrorMsg)
        {
            int result = NativeMethods.DNA_SendPassword(Helper.Instance.ProductKey, key);
            pszErrorMsg = GetErrorMessage(result);

            return result == NativeMethods.ERROR_NONE;
        }

        /// <summary>
        /// Gets DNA.dll's text for a result code.
        /// </summary>
        /// <param name="errorNo"> Result code </param>
        /// <returns> The text, empty when DNA.dll has none </returns>
        private static string GetErrorMessage(int errorNo)
        {
            var msg = new StringBuilder(MESSAGE_SIZE);
            NativeMethods.DNA_Error(errorNo, msg, msg.Capacity);

            return msg.ToString();
        }
    }
}
