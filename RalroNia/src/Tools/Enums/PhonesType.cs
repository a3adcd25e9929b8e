using System;

namespace RalroNia.Tools.Enums
{
    /// <summary>
    /// Type of Lync Phone
    /// </summary>
    public enum PhonesType
    {
        /// <summary>
        /// Members carry explicit numbers, so reordering them keeps each numeric value unchanged.
        /// </summary>
        HOME = 0,
        MOBILE = 1,
        WORK = 2,
        OTHER = 3,
    }    
}
