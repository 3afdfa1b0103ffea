using UnityEngine;

namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The screen location that a banner view is anchored to.
    /// </summary>
    public enum AdPosition : int
    {
        /// <summary>
        /// The numbers are explicit, so reordering members keeps each integer value.
        /// </summary>
        Top = 0,
        Bottom = 1,
        TopLeft = 2,
        TopRight = 3,
        BottomLeft = 4,
        BottomRight = 5
    }
}
