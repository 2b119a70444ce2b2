/*
 * Models a Google snap-to-roads response: a list of snapped points, each with an original index, a
 * place id and a location holding decimal latitude and longitude. The constructors create the list
 * and each location, so none starts null.
 */
namespace DortaNix.Common.Dto
{
    using System.Collections.Generic;

    public class GoogleSnappedPointsResponseDto
    {
        public GoogleSnappedPointsResponseDto()
        {
            this.snappedPoints = new List<GoogleSnappedPointsResponse2Dto>();
        }

        public List<GoogleSnappedPointsResponse2Dto> snappedPoints { get; set; }
    }

    public class GoogleSnappedPointsResponse2Dto
    {
        public GoogleSnappedPointsResponse2Dto()
        {
            this.orginalIndex = 0;

            this.placeId = string.Empty;

            this.location = new GoogleSnappedPointsResponse3Dto();
        }

        public int orginalIndex { get; set; }

        /// <summary>
        /// Alias of orginalIndex with no storage of its own: setting either name changes both, and
        /// a serializer writing every public property emits both.
        /// </summary>
        public int originalIndex
        {
            get { return this.orginalIndex; }
            set { this.orginalIndex = value; }
        }

        public string placeId { get; set; }

        public GoogleSnappedPointsResponse3Dto location { get; set; }
    }

    public class GoogleSnappedPointsResponse3Dto
    {
        public GoogleSnappedPointsResponse3Dto()
        {
            this.latitude = decimal.Zero;

            this.longitude = decimal.Zero;
        }

        public decimal latitude { get; set; }

        public decimal longitude { get; set; }
    }
}
