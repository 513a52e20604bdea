namespace GoogleMobileAds.Api
{
    #region In-App Purchasing Support API
    /// <summary>
    /// Indicates whether a purchase succeeded.
    /// </summary>
    public enum PurchaseResolutionType
    {
        /// <summary>
        /// Indicates the purchase failed.
        /// </summary>
        Failure,

        /// <summary>
        /// Indicates the purchase succeeded.
        /// </summary>
        Success,

        /// <summary>
        /// Indicates the purchase was canceled by the user.
        /// </summary>
        Cancelled,

        /// <summary>
        /// Indicates the product is invalid.
        /// </summary>
        InvalidProduct
    }

    /// <summary>
    /// Protocol for receiving in-app purchase information from an ad, and
    /// recording purchase resolution.
    /// </summary>
    public interface IInAppPurchaseResult
    {
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Finishes the purchase.
        /// </summary>
        void FinishPurchase();
    }

    /// <summary>
    /// Implement this protocol to be notified of certain in-ad purchasing
    /// intents.
    /// </summary>
    public interface IDefaultInAppPurchaseProcessor
    {
        /// <summary>
        /// Informs the integrator that some product has been purchased.
        /// </summary>
        void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

        /// <summary>
        /// Indicates whether a product ID is valid.
        /// </summary>
        /// <returns><c>true</c> if the product ID is valid.</returns>
        /// <param name="sku">The product ID.</param>
        bool IsValidPurchase(string sku);

        /// <summary>
        /// Gets the android public key.
        /// </summary>
        /// <value>The android public key.</value>
        string AndroidPublicKey
        {
            // Only a getter is declared, so each implementer decides where the key comes from.
            // Nothing in this interface sets it.
            get;
        }
    }

    /// <summary>
    /// Protocol for receiving in-app purchase information from an ad.
    /// </summary>
    public interface ICustomInAppPurchase
    {
        /// <summary>
        /// Gets the product identifier.
        /// </summary>
        /// <value>The product identifier.</value>
        string ProductId { get; }

        /// <summary>
        /// Informs the publisher of the purchase resolution.
        /// </summary>
        /// <param name="resolution">Purchase resolution type.</param>
        void RecordResolution(PurchaseResolutionType resolution);
    }

    /// <summary>
    /// Implement this protocol to be notified of certain in-ad purchasing
    /// intents.
    /// </summary>
    public interface ICustomInAppPurchaseProcessor
    {
        /// <summary>
        /// Starts an in-app purchase.
        /// </summary>
        void ProcessInAppPurchase(ICustomInAppPurchase purchase);
    }
    #endregion
}
