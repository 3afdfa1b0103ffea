using UnityEngine;


namespace GoogleMobileAds.Api
{
    /// <summary>
    /// Specifies a user's gender.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown is 0, so default(Gender) means no gender was given.
        /// </summary>
        Unknown = 0,
        Male = 1,
        Female = 2
    }
}
