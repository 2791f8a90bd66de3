namespace DNAProtectionLib
{
    /// <summary>
    /// Holds the product and activation details that the licence screens share.
    /// </summary>
    public class Helper
    {
        /// <summary>
        /// Initializes a new instance of the Helper class.
        /// </summary>
        private Helper()
        {
        }

        /// <summary>
        /// Gets the one instance that every screen uses.
        /// </summary>
        public static Helper Instance { get; } = new Helper();

        /// <summary>
        /// Gets or sets the product to register.
        /// </summary>
        public ProdIds ProductId { get; set; }

        /// <summary>
        /// Gets or sets the product's unique key.
        /// </summary>
        public string ProductKey { get; set; }

        /// <summary>
        /// Gets or sets the country code of the host program.
        /// </summary>
        public string countryCode { get; set; }

        /// <summary>
        /// Gets or sets the activation code that the user entered.
        /// </summary>
        public string ActivationKey { get; set; }

        /// <summary>
        /// Activates, or reactivates, the activation code for the product.
        /// </summary>
        /// <param name="reactivate"> True to reactivate with a new password </param>
        /// <param name="email"> Email of the account, used on activation </param>
        /// <param name="password"> Current password of the account </param>
        /// <param name="newPassword"> New password, used on reactivation </param>
        /// <returns> True when DNA.dll reports no error </returns>
        public bool RegisterSoftware(bool reactivate, string email, string password, string newPassword)
        {
            int result = reactivate
                ? NativeMethods.DNA_Reactivate(ProductKey, ActivationKey, password, newPassword)
                : NativeMethods.DNA_Activate(ProductKey, ActivationKey, password, email);

            return result == NativeMethods.ERROR_NONE;
        }
    }
}
