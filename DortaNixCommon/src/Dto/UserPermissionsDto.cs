/*
 * Serializable wrapper whose Mobile property starts as a new MobilePermissions object, so Mobile
 * is not null after construction.
 */
namespace DortaNix.Common.Dto
{
    using System;

    [Serializable]
    public class UserPermissionsDto
    {
        public UserPermissionsDto()
        {
            this.Mobile = new MobilePermissions();
        }

        public MobilePermissions Mobile { get; set; }
    }

    [Serializable]
    public class MobilePermissions
    {
        /// <summary>
        /// All three mobile permissions default to false, so each must be granted explicitly.
        /// </summary>
        public MobilePermissions()
        {
            this.AllowAllocation = false;
            this.AllowLocationView = false;
            this.MobileEnabled = false;
        }

        public bool AllowAllocation { get; set; }

        public bool AllowLocationView { get; set; }

        public bool MobileEnabled { get; set; }
    }
}
