namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents ad placement in the view hierarchy.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// Will be positioned at top
        /// </summary>
        Top = 0,

        /// <summary>
        /// Will be positioned on the bottom.
        /// </summary>
        Bottom = 1,

        /// <summary>
        /// Will be positioned in the top-left hand corner.
        /// </summary>
        TopLeft = 2,

        /// <summary>
        /// Will be positioned in the top-right hand corner.
        /// </summary>
        TopRight = 3,

        /// <summary>
        /// Will be positioned in the bottom-left hand corner.
        /// </summary>
        BottomLeft = 4,

        /// <summary>
        /// Will be positioned int the bottom-right hand corner.
        /// </summary>
        BottomRight = 5
    }
}
