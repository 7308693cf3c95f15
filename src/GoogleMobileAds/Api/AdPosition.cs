using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Represents ad banner positions. After a banner view is created, calling SetPosition with one
    /// of the specified position constants will place the banner on the screen.
    /// </summary>
    public enum AdPosition
    {
        /// <summary>
        /// The banner is anchored top centre.
        /// </summary>
        Top = 0,

        Bottom = 1,

        /// <summary>
        /// The corner values anchor the banner to that corner of the screen.
        /// </summary>
        TopLeft = 2,

        TopRight = 3,

        BottomLeft = 4,

        BottomRight = 5,
    }
}
