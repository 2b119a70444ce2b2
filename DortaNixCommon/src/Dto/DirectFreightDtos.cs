/*
 * Plain data shapes for a freight service's consignment, pricing and tracking exchanges. Each
 * parameterless constructor fills every string with empty text, every number with zero and every
 * list with a new empty list. Requests and responses nest one level per numbered suffix. A
 * consignment response holds its consignment entries, a price request holds its line items, and a
 * tracking response holds per-connote results that in turn hold their event details. The types
 * carry no behaviour, so the only rule they keep is that a freshly constructed instance exposes no
 * null strings or lists.
 */
using System.Collections.Generic;

namespace DortaNix.Common.Dto
{
    /// <summary>
    /// Top-level reply for consignment creation: an overall code and message, one label link, and
    /// one entry per consignment in ConsignmentList.
    /// </summary>
    public class DirectFreightResponseDto
    {
		public DirectFreightResponseDto()
        {
			this.ResponseCode = string.Empty;
			this.ResponseMessage = string.Empty;
			this.LabelURL = string.Empty;
			this.ConsignmentList = new List<DirectFreight2ResponseDto>();
		}

		public string ResponseCode { get; set; }
		public string ResponseMessage { get; set; }
		public string LabelURL { get; set; }
		public List<DirectFreight2ResponseDto> ConsignmentList { get; set; }
	}

	public class DirectFreight2ResponseDto
	{
		public DirectFreight2ResponseDto()
		{
			this.ConsignmentId = 0;
			this.Connote = string.Empty;
			// The connote date is kept as text, so no date parsing or time zone handling happens
			// in these shapes.
			this.ConnoteDate = string.Empty;
			this.TotalCharge = 0;
			this.ResponseCode = string.Empty;
			this.ResponseMessage = string.Empty;
		}

		/// <summary>
		/// ConsignmentId is a long and TotalCharge a decimal, so charges keep their cents exactly
		/// rather than passing through floating point.
		/// </summary>
		public long ConsignmentId { get; set; }
		public string Connote { get; set; }
		public string ConnoteDate { get; set; }
		public decimal TotalCharge { get; set; }
		public string ResponseCode { get; set; }
		public string ResponseMessage { get; set; }
	}

	/// <summary>
	/// Price request: origin and destination suburb and postcode as text, plus the lines to be
	/// rated.
	/// </summary>
	public class DirectFreightGetPriceDto
	{
        public DirectFreightGetPriceDto()
        {
			this.SuburbFrom = string.Empty;
			this.PostcodeFrom = string.Empty;
			this.SuburbTo = string.Empty;
			this.PostcodeTo = string.Empty;
			this.ConsignmentLineItems = new List<DirectFreightGetPrice2Dto>();
		}

		public string SuburbFrom { get; set; }
		public string PostcodeFrom { get; set; }
		public string SuburbTo { get; set; }
		public string PostcodeTo { get; set; }
		public List<DirectFreightGetPrice2Dto> ConsignmentLineItems { get; set; }
	}

	public class DirectFreightGetPrice2Dto
	{
        public DirectFreightGetPrice2Dto()
        {
			this.RateType = string.Empty;
			this.Items = 0;
			this.Kgs = 0;
			this.Length = 0;
			this.Width = 0;
			this.Height = 0;
			this.Cubic = 0;
		}

		public string RateType { get; set; }
		public int Items { get; set; }
		/// <summary>
		/// Weight and the three dimensions are whole numbers, so fractional kilograms or
		/// measurements cannot be carried; only Cubic holds a decimal.
		/// </summary>
		public int Kgs { get; set; }
		public int Length { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public decimal Cubic { get; set; }
	}

	public class DirectFreightGetPriceResponseDto
	{
		public DirectFreightGetPriceResponseDto()
		{
			this.ResponseCode = string.Empty;
			this.ResponseMessage = string.Empty;
			this.TotalFreightCharge = 0;
			this.StandardCharge = 0;
			this.OnForwardCharge = 0;
			this.FuelLevy = 0;
			this.FuelLevyCharge = 0;
		}

		public string ResponseCode { get; set; }
		public string ResponseMessage { get; set; }
		/// <summary>
		/// Pricing breakdown held as decimals; nothing here computes the total from the standard,
		/// on-forward and fuel parts, it only carries them.
		/// </summary>
		public decimal TotalFreightCharge { get; set; }
		public decimal StandardCharge { get; set; }
		public decimal OnForwardCharge { get; set; }
		public decimal FuelLevy { get; set; }
		public decimal FuelLevyCharge { get; set; }
	}


	/// <summary>
	/// Tracking request wraps each connote in its own object inside ConnoteList, one entry per
	/// connote to look up.
	/// </summary>
	public class DirectFreightTrackingRequestDto
	{
		public DirectFreightTrackingRequestDto()
		{
			ConnoteList = new List<DirectFreightTrackingRequest2Dto>();
		}

		public List<DirectFreightTrackingRequest2Dto> ConnoteList { get; set; }
	}

	public class DirectFreightTrackingRequest2Dto
	{
		public DirectFreightTrackingRequest2Dto()
		{
			this.Connote = string.Empty;
		}

		public string Connote { get; set; }
	}

	public class DirectFreightGetTrackingResponseDto
	{
		public DirectFreightGetTrackingResponseDto()
		{
			this.ResponseCode = string.Empty;
			this.ResponseMessage = string.Empty;
			this.TrackingResults = new List<DirectFreightGetTrackingResponse2Dto>();
		}

		public string ResponseCode { get; set; }
		public string ResponseMessage { get; set; }
		public List<DirectFreightGetTrackingResponse2Dto> TrackingResults { get; set; }
	}

	public class DirectFreightGetTrackingResponse2Dto
	{
		public DirectFreightGetTrackingResponse2Dto()
		{
			this.Connote = string.Empty;
			this.EtaDate = string.Empty;
			this.ResponseCode = string.Empty;
			this.ResponseMessage = string.Empty;
			this.ConsignmentTrackingDetails = new List<DirectFreightGetTrackingResponse3Dto>();
		}

		public string Connote { get; set; }
		/// <summary>
		/// EtaDate stays text, like the other dates in these shapes.
		/// </summary>
		public string EtaDate { get; set; }
		public string ResponseCode { get; set; }
		public string ResponseMessage { get; set; }
		public List<DirectFreightGetTrackingResponse3Dto> ConsignmentTrackingDetails { get; set; }
	}

	public class DirectFreightGetTrackingResponse3Dto
	{
		public DirectFreightGetTrackingResponse3Dto()
		{
			this.Date = string.Empty;
			this.Location = string.Empty;
			this.Status = string.Empty;
			this.Items = string.Empty;
		}

		public string Date { get; set; }
		public string Location { get; set; }
		public string Status { get; set; }
		/// <summary>
		/// Items is text here, unlike the integer item count on a price line.
		/// </summary>
		public string Items { get; set; }
	}
}
