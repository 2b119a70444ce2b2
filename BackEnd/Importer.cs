// The import command of the start program: what the absent import service did with one file. It records an
// ImportFile row, builds the adapter for the rule's type and data format, parses the file and hands what it read
// to the matching ImportHelper.Process* method. The book and pod commands do the caller's part of a booking and of a
// POD from a driver's device. The zone and address-point commands run what their absent caller,
// the portal, ran before it saved the rows: parse with the rule's CSV template and settings, suburb lookup, validation.
using System;
using System.IO;
using System.Linq;
using BusinessObjects;
using DortaNix.Common;
using DortaNix.Common.DataAssistance;
using DortaNix.Common.Dto;
using DortaNix.Common.Dto.Mobile;
using DortaNix.Common.Enumerator;
using DortaNix.Common.ImportFramework.AddressPoint;
using DortaNix.Common.ImportFramework.Barcode;
using DortaNix.Common.ImportFramework.ConsignmentExtraCharge;
using DortaNix.Common.ImportFramework.ConsignmentImage;
using DortaNix.Common.ImportFramework.ConsignmentPod;
using DortaNix.Common.ImportFramework.Consignments;
using DortaNix.Common.ImportFramework.ConsignmentStatus;
using DortaNix.Common.ImportFramework.CustomerServiceTicket;
using DortaNix.Common.ImportFramework.Orders;
using DortaNix.Common.ImportFramework.Scans;
using DortaNix.Common.ImportFramework.Zone;

namespace BackEnd
{
	public static class Importer
	{
		/// <summary>Runs "import", "import-zones" or "import-address-points" on one file with the given rule.</summary>
		public static object Run(string command, long idImportRule, string file)
		{
			if (command == "import")
				return Run(idImportRule, file);
			// Every command except "import" loads the rule here and returns the parsed rows;
			// nothing here records an ImportFile row or copies the file.
			ImportRule rule = new ImportRule();
			if (!rule.LoadByPrimaryKey(idImportRule))
				throw new ArgumentException("No import rule " + idImportRule);
			// A rule with no client gives client 0, which is passed to the adapters and the
			// lookups below.
			long idClient = rule.IdClient.GetValueOrDefault(0);
			// When the stored settings deserialize to null, a default settings object is used, so
			// the CSV rules always get one.
			ImportFileCsvSettingsDto settings = rule.ImportCsvAdditionalSettings.Deserialize<ImportFileCsvSettingsDto>() ?? new ImportFileCsvSettingsDto();
			ImportRuleFormatRulesDto format = ImportHelper.GetFormatDto(rule);
			switch (command)
			{
				case "import-zones":
					// The zone steps run in order on the same ZoneImported rows: Parse fills the
					// list, then the lookup and the validation act on those rows, and the
					// projection below reads the results back from them.
					ZoneImportCsvAdatper zones = new ZoneImportCsvAdatper(new ZoneImportCsvRules(rule.ImportTemplateCsv, settings), idClient);
					zones.Parse(file);
					new DataLookupZoneImport(format).DataChecksData(zones.ZoneImported, idClient);
					new ValidateZoneImport().ValidateData(zones.ZoneImported);
					// Each row is returned beside its looked-up IdSuburb, its PostcodeRangeForDB
					// and its validation errors as strings, so the JSON printed by the caller
					// shows them readably.
					return zones.ZoneImported.Select(z => new { Row = z, z.IdSuburb, z.PostcodeRangeForDB, ValidationErrors = z.ValidationErrors.Select(e => e.ToString()) }).ToList();
				case "import-address-points":
					AddressPointImportCsvAdapter points = new AddressPointImportCsvAdapter(new AddressPointImportCsvRules(rule.ImportTemplateCsv, settings), idClient);
					points.Parse(file);
					new DataLookupAddressPointImport(format).DataChecksData(points.AddressPointImported, idClient);
					new ValidateAddressPointImport().ValidateData(points.AddressPointImported);
					// Address points get the same parse, lookup and validate sequence as zones,
					// with IdSuburb as the only looked-up value shown.
					return points.AddressPointImported.Select(p => new { Row = p, p.IdSuburb, ValidationErrors = p.ValidationErrors.Select(e => e.ToString()) }).ToList();
				default:
					throw new ArgumentException("No command " + command);
			}
		}

		/// <summary>
		/// Loads the rule, records a Pending ImportFile row for a stored copy of the file, parses
		/// that copy with the adapter for the rule's type and format, hands the rows to
		/// ImportHelper, then saves the result's status on the row.
		/// </summary>
		public static ImportResult Run(long idImportRule, string file)
		{
			ImportRule rule = new ImportRule();
			if (!rule.LoadByPrimaryKey(idImportRule))
				throw new ArgumentException("No import rule " + idImportRule);
			long idClient = rule.IdClient.GetValueOrDefault(0);
			ImportRuleType type = rule.ImportRuleType.ToEnum(ImportRuleType.ConsignmentImport);

			ImportFile importFile = new ImportFile();
			importFile.IdClient = idClient;
			importFile.IdImportRule = idImportRule;
			importFile.ImportRuleType = (int)type;
			importFile.ImportFileDate = DateTime.UtcNow;
			importFile.ImportFileStatus = (int)ImportFileStatus.Pending;
			// Only the file name is kept, so a path such as "in/ABC123.csv" is recorded as
			// "ABC123.csv".
			importFile.ImportFileOriginalFileName = Path.GetFileName(file);
			// The file is kept in the file store, as the service kept each file it took.
			FileLocationDto stored = new FileLocationDto(UserSecurityDto.GetCurrentUser(), Path.GetFileName(file), true, idClient);
			// File.Copy without overwrite throws when the stored path already exists, and then no
			// ImportFile row has been saved yet.
			File.Copy(file, stored.FullPath);
			importFile.IdFileLocation = stored.IdFileLocation;
			importFile.Save();
			// From here on the stored copy is parsed, not the path given on the command line.
			file = stored.FullPath;

			bool xml = rule.ImportFileDataType == ImportDataType.XML.ToString();
			// Image rules take the image itself, named after its consignment number.
			bool image = rule.ImportFileDataType == ImportDataType.ImageOnly.ToString() || rule.ImportFileDataType == ImportDataType.ImageOnlyManualProcess.ToString();
			// For image rules the consignment number is the original name without its extension:
			// "ABC123.jpg" gives "ABC123".
			string number = Path.GetFileNameWithoutExtension(importFile.ImportFileOriginalFileName);
			// XML rules read their mapping from a stored file; every other rule uses the CSV
			// template text kept on the rule.
			string template = xml ? XmlTemplate(rule) : rule.ImportTemplateCsv;
			// The settings are built for every rule but are only passed to the CSV adapters.
			ImportFileCsvSettingsDto settings = rule.ImportCsvAdditionalSettings.Deserialize<ImportFileCsvSettingsDto>() ?? new ImportFileCsvSettingsDto();
			ImportRuleFormatRulesDto format = ImportHelper.GetFormatDto(rule);
			ImportResult result;
			switch (type)
			{
				case ImportRuleType.ConsignmentImport:
					ConsignmentImportAdapterBase consignments = xml
						? (ConsignmentImportAdapterBase)new ConsignmentImportXmlAdapter(rule, new ConsignmentImportXmlRules(template))
						: new ConsignmentImportCsvAdapter(rule, new ConsignmentImportCsvRules(template, settings));
					consignments.Parse(file);
					result = ImportHelper.ProcessManifestDto(consignments.ManifestImported, rule, 0, importFile);
					break;
				case ImportRuleType.OrderImport:
					OrderImportAdapterBase orders = xml
						? (OrderImportAdapterBase)new OrderImportXmlAdapter(rule, new OrderImportXmlRules(template))
						: new OrderImportCsvAdapter(rule, new OrderImportCsvRules(template, settings));
					orders.Parse(file);
					result = ImportHelper.ProcessOrderManifest(orders.ManifestImported, rule, 0, importFile);
					break;
				case ImportRuleType.ConsignmentStatusUpdateImport:
					ConsignmentStatusImportAdapterBase statuses = xml
						? (ConsignmentStatusImportAdapterBase)new ConsignmentStatusImportXmlAdapter(rule, new ConsignmentStatusImportXmlRules(template))
						: new ConsignmentStatusImportCsvAdapter(rule, new ConsignmentStatusImportCsvRules(template, settings));
					statuses.Parse(file);
					result = ImportHelper.ProcessStatusUpdateImport(statuses.ConsignmentStatusImported, idClient, idImportRule, importFile, format);
					break;
				// The guarded image cases must stand before the unguarded cases of the same types,
				// which C# would otherwise reject as subsumed. These cases skip parsing and hand
				// over the stored file with its number.
				case ImportRuleType.ConsignmentPODImport when image:
					result = ImportHelper.ProcessPodImport(stored, rule, importFile, number);
					break;
				case ImportRuleType.ConsignmentImageImport when image:
					result = ImportHelper.ProcessImageImport(stored, rule, importFile, number);
					break;
				// Only POD rules that are not image rules reach this case, through an XML or CSV
				// adapter.
				case ImportRuleType.ConsignmentPODImport:
					ConsignmentPodAdapterBase pods = xml
						? (ConsignmentPodAdapterBase)new ConsignmentPodImportXmlAdapter(rule, new ConsignmentPodImportXmlRules(template))
						: new ConsignmentPodCsvAdapter(rule, new ConsignmentPodCsvRules(template, settings));
					pods.Parse(file);
					result = ImportHelper.ProcessPodImport(pods.ConsignmentPodImported, idClient, idImportRule, importFile, format);
					break;
				case ImportRuleType.ScanImport:
					ScansImportAdapterBase scans = xml
						? (ScansImportAdapterBase)new ScansImportXmlAdapter(rule, new ScansImportXmlRules(template))
						: new ScansImportCsvAdapter(rule, new ScansImportCsvRules(template, settings));
					scans.Parse(file);
					result = ImportHelper.ProcessScansImport(scans.ScansImported, idClient, idImportRule, importFile, format);
					break;
				case ImportRuleType.BarcodeImport:
					BarcodeImportAdapterBase barcodes = xml
						? (BarcodeImportAdapterBase)new BarcodeImportXmlAdapter(rule, new BarcodeImportXmlRules(template))
						: new BarcodeImportCsvAdapter(rule, new BarcodeImportCsvRules(template, settings));
					barcodes.Parse(file);
					result = ImportHelper.ProcessBarcodeImport(barcodes.BarcodesImported, rule, importFile);
					break;
				// Extra charges, images and tickets have only CSV adapters; an XML rule of these
				// types falls through to the default case.
				case ImportRuleType.ConsignmentExtraChargeImport when !xml:
					ConsignmentExtraChargeImportCsvAdapter charges = new ConsignmentExtraChargeImportCsvAdapter(rule, new ConsignmentExtraChargeImportCsvRules(template, settings));
					charges.Parse(file);
					result = ImportHelper.ProcessExtraChargeImport(charges.ConsignmentExtraChargesImported, rule, importFile);
					break;
				case ImportRuleType.ConsignmentImageImport when !xml:
					ConsignmentImageImportCsvAdapter images = new ConsignmentImageImportCsvAdapter(rule, new ConsignmentImageImportCsvRules(template, settings));
					images.Parse(file);
					result = ImportHelper.ProcessImageImport(images.ConsignmentImagesImported, idClient, idImportRule, importFile, format);
					break;
				case ImportRuleType.CustomerServiceTicketImport when !xml:
					CustomerServiceTicketImportCsvAdapter tickets = new CustomerServiceTicketImportCsvAdapter(rule, new CustomerServiceTicketImportCsvRules(template, settings));
					tickets.Parse(file);
					result = ImportHelper.ProcessCustomerServiceTicketImport(tickets.CustomerServiceTicketImported, idClient, idImportRule, importFile, format);
					break;
				default:
					// This throws after the ImportFile row and the stored copy were saved, so that
					// row stays Pending.
					throw new NotSupportedException("The import service took no " + rule.ImportFileDataType + " " + type + " files");
			}

			// The row takes its final status from the ImportHelper result and is saved a second
			// time with a UTC completion time.
			importFile.ImportFileStatus = (int)result.Status;
			importFile.ImportFileFirstCompletedDate = DateTime.UtcNow;
			importFile.Save();
			return result;
		}

		/// <summary>The book command: one consignment booked as the web and API callers book it (CopyConsignment's chain): data
		/// checks, validation, then ImportConsignment.</summary>
		public static ImportResultDto Book(long idClient, ConsignmentImportDto dto)
		{
			// Data checks run before validation on the same dto, and the consignment is imported
			// only if neither call throws.
			new DataLookupConsignmentImport().DataChecksConsignmentManfiest(idClient, dto, 0, null);
			new ValidateConsignmentImport().ValidateConsignmentManfiest(idClient, dto);
			return new ConsignmentHelper().ImportConsignment(idClient, 0, dto, false, 0);
		}

		/// <summary>The pod command: a POD from the driver's device, saved as the POD import saves one: the row InsertConsigmentPod
		/// builds, checked before its first save and saved, then the consignment's status and summary moved on.</summary>
		public static ConsignmentPod Pod(long idClient, long idUser, RequestSendPodDataDto dto)
		{
			// The pod row is built from the dto's dates and GPS flag and the user's current
			// device, with an empty string and 0 for the last two arguments.
			ConsignmentPod pod = ConsignmentHelper.InsertConsigmentPod(dto, idClient, idUser, dto.consignmentPodDate.GetValue(), 0, DeviceHelper.GetCurrentIdDevice(idUser, idClient), dto.gpsIsEnabled, dto.consignmentPodArrivalTime.GetValue(), "", 0);
			// The check runs before the first save, so a pod that fails it is never written.
			ConsignmentPodHelper.CheckConsignmentPodPreFirstSave(pod);
			pod.Save();
			// Status moves on only once the pod row is saved, then the summary of the consignment
			// named by serverIdConsignment is refreshed last.
			ConsignmentPodHelper.UpdateStatusAfterPodSaved(pod, idClient, idUser, "", 0);
			ConsignmentHelper.UpdateConsignmentStatusSummary(dto.serverIdConsignment);
			return pod;
		}

		/// <summary>The XML mapping of a rule is a file, found through its XmlImportMappingRule row.</summary>
		static string XmlTemplate(ImportRule rule)
		{
			XmlImportMappingRule mapping = new XmlImportMappingRule();
			// A rule with no mapping id looks up key 0; when no row loads, the import stops before
			// any template is read.
			if (!mapping.LoadByPrimaryKey(rule.ImportTemplateIdXmlImportMappingRule.GetValueOrDefault(0)))
				throw new ArgumentException("Import rule " + rule.IdImportRule + " has no XML mapping");
			// The whole mapping file is read as text and passed to the XML rules as their
			// template.
			return File.ReadAllText(new FileLocationDto(UserSecurityDto.GetCurrentUser(), mapping.IdFileLocation.GetValueOrDefault(0)).FullPath);
		}
	}
}
