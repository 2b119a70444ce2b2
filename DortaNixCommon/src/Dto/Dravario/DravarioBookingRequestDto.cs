/*
 * Data shapes for the DRAVARIO exchange: an incoming pickup booking with two addresses, the reply
 * sent back for it, and the shipment query answer of the BPI service. Every member is a plain
 * get/set property with no logic, so all parsing and checking happens in the code that fills or
 * reads them. The BPI answer nests several levels deep: BPIShipmentQueryResponse, then
 * ShipmentInfo, then each Shipment, its Pieces, each Piece and finally its PieceDetail. The two
 * lists on that path start empty in their constructors rather than null.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto.Dravario
{
    /// <summary>
    /// A DRAVARIO Express pickup booking sent to us: where to collect, the facility to deliver to,
    /// and the pieces (sizes in centimetres, weight in kilograms, as text).
    /// </summary>
    public class DravarioBookingRequestDto
    {
        public string AgentID { get; set; }
        public string DRAVARIOBookingRef { get; set; }
        /// <summary>
        /// Both ends use DravarioBookingRequestFacilityDto, so code written to read one address
        /// also reads the other.
        /// </summary>
        public DravarioBookingRequestFacilityDto PickupFrom { get; set; }
        public DravarioBookingRequestFacilityDto DRAVARIOFacility { get; set; }
        /// <summary>
        /// Counts and measures arrive as strings, so a reader has to parse them and decide what an
        /// empty or non-numeric value means.
        /// </summary>
        public string NumberOfPieces { get; set; }
        public string Weight { get; set; }
        public string Length { get; set; }
        public string Width { get; set; }
        public string Height { get; set; }
        public string Remark { get; set; }
    }

    public class DravarioBookingRequestFacilityDto
    {
        public string CompanyName { get; set; }
        public string ContactName { get; set; }
        public string ContactPhone { get; set; }
        public string ContactEmail { get; set; }
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string State { get; set; }
    }

    /// <summary>
    /// Our answer to a booking: Code is an HTTP style status ("200", "400", "401", "500").
    /// </summary>
    public class DravarioBookingResponseDto
    {
        public DravarioBookingResponseDto()
        {
            // A new response already reads as success, with empty references, so a response left
            // unchanged says "200".
            Code = "200";
            DRAVARIOBookingRef = string.Empty;
            AgentBookingRef = string.Empty;
        }

        public string Code { get; set; }
        public string DRAVARIOBookingRef { get; set; }
        public string AgentBookingRef { get; set; }
    }

    /// <summary>
    /// The shipment query answer of the DRAVARIO BPI service, as far as it is read.
    /// </summary>
    public class DravarioBpiShipmentResponseDto
    {
        /// <summary>
        /// The path to piece data is
        /// BPIShipmentQueryResponse.ShipmentInfo.Shipment[i].Pieces.Piece[j].PieceDetail, and any
        /// non-list link on the way may be null.
        /// </summary>
        public DravarioBpiShipmentQueryResponseDto BPIShipmentQueryResponse { get; set; }
    }

    public class DravarioBpiShipmentQueryResponseDto
    {
        public DravarioBpiShipmentInfoDto ShipmentInfo { get; set; }
    }

    public class DravarioBpiShipmentInfoDto
    {
        public DravarioBpiShipmentInfoDto()
        {
            // Starts as an empty list so a new object can be looped over without a null check.
            Shipment = new List<DravarioBpiShipmentDto>();
        }

        public List<DravarioBpiShipmentDto> Shipment { get; set; }
    }

    public class DravarioBpiShipmentDto
    {
        public string ShipmentID { get; set; }
        public DravarioBpiPartyDto Shipper { get; set; }
        public DravarioBpiPartyDto Receiver { get; set; }
        public DravarioBpiPiecesDto Pieces { get; set; }
    }

    public class DravarioBpiPartyDto
    {
        /// <summary>
        /// Shipper and Receiver share this type, so each has the same Contact and Address pair.
        /// </summary>
        public DravarioBpiContactDto Contact { get; set; }
        public DravarioBpiAddressDto Address { get; set; }
    }

    public class DravarioBpiContactDto
    {
        public string CompanyName { get; set; }
        public string PersonName { get; set; }
        public string PhoneNumber { get; set; }
        public string EmailAddress { get; set; }
    }

    public class DravarioBpiAddressDto
    {
        public string AddressLine1 { get; set; }
        public string AddressLine2 { get; set; }
        public string AddressLine3 { get; set; }
        public string City { get; set; }
        public string PostalCode { get; set; }
        /// <summary>
        /// This address says Province and PostalCode where the booking facility says State and
        /// PostCode.
        /// </summary>
        public string Province { get; set; }
    }

    public class DravarioBpiPiecesDto
    {
        public DravarioBpiPiecesDto()
        {
            // Starts as an empty list, like Shipment above.
            Piece = new List<DravarioBpiPieceDto>();
        }

        public List<DravarioBpiPieceDto> Piece { get; set; }
    }

    public class DravarioBpiPieceDto
    {
        public DravarioBpiPieceDetailDto PieceDetail { get; set; }
    }

    public class DravarioBpiPieceDetailDto
    {
        public string PieceID { get; set; }
        /// <summary>
        /// Each measure is wrapped, so reading a weight means PieceDetail.Weight.Value, and it
        /// needs both PieceDetail and Weight to be non-null.
        /// </summary>
        public DravarioBpiValueDto Weight { get; set; }
        public DravarioBpiValueDto Length { get; set; }
        public DravarioBpiValueDto Width { get; set; }
        public DravarioBpiValueDto Height { get; set; }
    }

    /// <summary>
    /// A measured value as text.
    /// </summary>
    public class DravarioBpiValueDto
    {
        public string Value { get; set; }
    }
}
