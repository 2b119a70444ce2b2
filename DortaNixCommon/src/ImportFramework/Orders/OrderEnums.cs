/*
 * Declares the numeric identifiers for order import fields and order validation errors. In
 * OrderLevel, seven grouping members have no attribute. Every later member carries an
 * OrderImportLevelEnum attribute that pairs a target (Order, Manifest or OrderRow) with a label.
 * Member values follow declaration order, so inserting or moving a member renumbers everything
 * after it.
 */
using DortaNix.Common;
using DortaNix.Common.Attributes;
using System.Linq;

namespace DortaNix.Common.ImportFramework.Orders
{
  /// <summary>
  /// Numbering starts at 1, so OrderGroup is 2, WeightGroup is 7 and LocationName is 8. The value 0
  /// is not a named member, yet default(OrderLevel) is 0.
  /// </summary>
  public enum OrderLevel
  {
    /// <summary>
    /// Unknown through WeightGroup carry no attribute and therefore have no target or label.
    /// </summary>
    Unknown = 1,
    OrderGroup,
    ReceiverGroup,
    ManifestGroup,
    OrderDetailGroup,
    DimensionsGroup,
    WeightGroup,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location Name")]
    LocationName,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location Address")]
    LocationAddress,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location Suburb")]
    LocationSuburb,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location Postcode")]
    LocationPostcode,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location State")]
    LocationState,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location Address2")]
    LocationAddress2,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location Contact Name")]
    LocationContactName,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location Contact Email")]
    LocationContactEmail,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Location Contact Phone")]
    LocationContactPhone,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Order Number")]
    OrderNumber,
    /// <summary>
    /// These four fields are tied to the Manifest target. ManifestIdentifier is labelled "Manifest
    /// Batch Identifier".
    /// </summary>
    [OrderImportLevelEnum(OrderImportObjectMap.Manifest, "Manifest Number")]
    ManifestNumber,
    [OrderImportLevelEnum(OrderImportObjectMap.Manifest, "Manifest Batch Identifier")]
    ManifestIdentifier,
    [OrderImportLevelEnum(OrderImportObjectMap.Manifest, "Manifest Date")]
    ManifestDate,
    [OrderImportLevelEnum(OrderImportObjectMap.Manifest, "Manifest Force Assign Employee/Agent")]
    ManifestAutoAssignAgentEmployee,
    /// <summary>
    /// Item fields are tied to OrderRow and are spread through the list, not kept together.
    /// </summary>
    [OrderImportLevelEnum(OrderImportObjectMap.OrderRow, "Item Qty Ordered")]
    ItemRowQty,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Customer Name")]
    CustomerName,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Customer Identifier")]
    CustomerIdentifier,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Customer Code")]
    CustomerCode,
    [OrderImportLevelEnum(OrderImportObjectMap.OrderRow, "Item Stock/Service Code")]
    StockServiceCode,
    [OrderImportLevelEnum(OrderImportObjectMap.OrderRow, "Item Comments")]
    ItemRowComments,
    [OrderImportLevelEnum(OrderImportObjectMap.OrderRow, "Item Reference")]
    ItemRowReference,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "DortaNix Number")]
    DortaNixNumber,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Expected Completed Date")]
    OrderExpectedCompletedDate,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Force Assign Employee/Agent")]
    AutoAssignAgentEmployee,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Order Location Close Time")]
    OrderLocationCloseTime,
    /// <summary>
    /// Labels need not match member names: SrcReference is shown as "Your Reference" and
    /// DstReference as "Other Reference".
    /// </summary>
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Your Reference")]
    SrcReference,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Other Reference")]
    DstReference,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Special Instructions")]
    SpecialInstructions,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Booking Time")]
    OrderBookingDateTime,
    [OrderImportLevelEnum(OrderImportObjectMap.Order, "Booking Reference")]
    OrderBookingReference,
  }

  /// <summary>
  /// Unlike OrderLevel, this starts at 0, so MissingReceiverPostcode ends at 8.
  /// </summary>
  public enum OrderValidationErrors
  {
    /// <summary>
    /// Being 0, this member is also what default(OrderValidationErrors) yields.
    /// </summary>
    ReceivingSuburbMissing = 0,
    NoLineItems,
    MissingOrderNumber,
    MissingDate,
    MissingReceiverName,
    MissingQty,
    MissingStockItem,
    InvalidFormattedDate,
    MissingReceiverPostcode
  }
}
