/*
 * Produces the checksums and per-user data a mobile app uses to tell whether its copy of a
 * client's forms is current and which forms it must make the user complete. UpdateFormCrc hashes a
 * form's settings, active questions and active if-this-then-that rules into the stored FormCrc and
 * clears the per-vehicle mobile checksum cache when that value changes. GetFormCrc and
 * GetFormsForMobileCrc read the stored checksums, mix in recent flagged vehicle issues for vehicle
 * forms, and combine them per client and vehicle. GetGetFormUserInfoDto evaluates each form's
 * required logic to emit lastCompleted, forceToComplete and odometer answerHint entries plus a
 * checksum over them, which GetFormUserInfo caches. Most results are kept in CacheGlobal under
 * per-method keys.
 */
using SecurityValue = DortaNix.Common.Enumerator.SecurityValue;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using DortaNix.Common.LogicTree;
using BusinessObjects;
using DataAccess;
using DortaNix.Common.Dto.Mobile;
using EntitySpaces.Interfaces;
using System.Data;




namespace DortaNix.Common.DataAssistance
{
    /// <summary>
    /// All members are static; apart from the question texts below the class keeps no state of its
    /// own, relying on CacheGlobal and the database.
    /// </summary>
    public class FormHelper
    {
        /// <summary>
        /// These question texts are public static fields rather than constants, so any code can
        /// reassign them; GetFormForcedQuestions reads their current values each time it runs.
        /// </summary>
        public static string VehicleOdometerQuestion = "Enter the vehicles Odometer reading";
        public static string VehicleNotesQuestion = "Enter notes regarding work performed, such as issues found/fixed etc";
        public static string VehicleHoursQuestion = "How many hours did it take to perform the work?";
        public static string VehiclePhotosQuestion = "Take photos of the work performed";
        public static string VehicleFuelVolumeQuestion = "How many litres/gallons of fuel have been added to the vehicle?";
        public static string VehicleFuelRateQuestion = "At what price, per litre/gallon, is the fuel?";


        /// <summary>
        /// Each call builds a new list, so callers may change it freely. Repair and Service forms
        /// get odometer, notes, photos and hours questions, and photos is the only one among them
        /// with false as the third argument. Fuel forms get odometer, fuel rate and fuel volume,
        /// all with true.
        /// </summary>
        public static List<FormQuestionForcedInfoDto> GetFormForcedQuestions(FormBasedOnType formBaseType)
        {


            if (formBaseType == FormBasedOnType.VehicleRepair || formBaseType == FormBasedOnType.VehicleService)
            {
                return new List<FormQuestionForcedInfoDto>
                {

                    //service and repair are forced to enter odometer, notes and hours
                    new FormQuestionForcedInfoDto(FormQuestionType.VehicleOdometerResponse, VehicleOdometerQuestion, true),
                        new FormQuestionForcedInfoDto(FormQuestionType.TextResponse, VehicleNotesQuestion, true),
                        new FormQuestionForcedInfoDto(FormQuestionType.PhotoResponse, VehiclePhotosQuestion, false),
                        new FormQuestionForcedInfoDto(FormQuestionType.NumberResponse, VehicleHoursQuestion, true)
                };

            }

            if (formBaseType == FormBasedOnType.VehicleFuel)
            {
                return new List<FormQuestionForcedInfoDto>
                {
                    new FormQuestionForcedInfoDto(FormQuestionType.VehicleOdometerResponse, VehicleOdometerQuestion, true),
                    new FormQuestionForcedInfoDto(FormQuestionType.NumberResponse, VehicleFuelRateQuestion, true),
                    new FormQuestionForcedInfoDto(FormQuestionType.NumberResponse, VehicleFuelVolumeQuestion, true),
                };

            }



            // Every other base type, including plain Vehicle and User, gets an empty list rather
            // than null.
            return new List<FormQuestionForcedInfoDto>();
        }

        /// <summary>
        /// Only forms based on Vehicle with a positive vehicle id go beyond the stored FormCrc. For
        /// those, the stored checksum is combined with the vehicle's recent flagged issues text, so
        /// a newly flagged issue changes the checksum the app sees even though the form itself did
        /// not change. The cache key joins form id and vehicle id, for example form 12 and vehicle
        /// 7 give "12_7".
        /// </summary>
        public static string GetFormCrc(Form form, long idVehicle)
        {
            if (form.FormBasedOnType == (int)FormBasedOnType.Vehicle && idVehicle > 0)
            {
                //include form entity linking logic

                string formCacheString = form.IdForm.ToString() + "_" + idVehicle.ToString();
                // A cache hit is returned as is, without checking for issues flagged or form edits
                // saved since the entry was stored.
                object cachedTitleList = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetFormCrc, formCacheString);

                if (cachedTitleList != null && (cachedTitleList is string))
                {
                    return (string)cachedTitleList;
                }


                string returnFormCrc = form.FormCrc;

                FormQuestionQuery linkedQ = new FormQuestionQuery();
                linkedQ.Where(linkedQ.IdForm.Equal(form.IdForm),
                    linkedQ.FormQuestionType.Equal((int)FormQuestionType.PreviousVehicleIssues),
                    linkedQ.FormQuestionStatus.Equal((int)FormQuestionStatus.Active));

                // The issues text matters only if the form has at least one active
                // PreviousVehicleIssues question; otherwise the stored checksum is cached and
                // returned unchanged.
                if (linkedQ.GetRecordCount() > 0)
                {
                    string addLinked = GetVehiclePreviousOpenIssues(form.IdClient.GetValueOrDefault(0), idVehicle);
                    if (addLinked != string.Empty)
                    {
                        // The new checksum is the CRC32 of the stored checksum followed by the
                        // issues text; an empty text, which includes any failure inside
                        // GetVehiclePreviousOpenIssues, leaves the stored value in place.
                        returnFormCrc = HelperMethods.CalcCrc32(returnFormCrc + addLinked);
                    }
                }

                // The entry is cached even when it equals the stored checksum. UpdateFormCrc
                // removes only GetFormsForMobileCrc entries, so this entry stays until it expires.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetFormCrc, returnFormCrc, 360d, formCacheString);

                return returnFormCrc;
            }

            return form.FormCrc;
        }


        /// <summary>
        /// Builds a multi-line text with one line per question, taken from the newest
        /// system-flagged answer on this vehicle's completed forms that carry alerts and were
        /// completed in the last six months. Returns an empty string for non-positive ids, when
        /// nothing is flagged, or when any exception occurs.
        /// </summary>
        public static string GetVehiclePreviousOpenIssues(long idClient, long idVehicle)
        {
            try
            {
                if (idClient <= 0 || idVehicle <= 0)
                {
                    return string.Empty;
                }

                // The subquery selects only completed-form ids; it matches on vehicle, client and
                // the alerts flag, with the six-month cutoff taken from the current UTC time.
                FormCompletedQuery formCompletedQ = new FormCompletedQuery("q");
                formCompletedQ.Where(
                                        formCompletedQ.FormCompletedByIdVehicle.Equal(idVehicle),
                                        formCompletedQ.IdClient.Equal(idClient),
                                        formCompletedQ.FormCompletedFlagWithAlerts.Equal(true),
                            formCompletedQ.FormCompletedDate.GreaterThan(DateTime.UtcNow.AddMonths(-6))
                                    );
                formCompletedQ.Select(formCompletedQ.IdFormCompleted);


                FormCompletedAnswerQuery flaggedAnswerQ = new FormCompletedAnswerQuery("q2");
                // Only answers that are system-flagged and belong to one of the completed forms
                // selected by the subquery are loaded.
                flaggedAnswerQ.Where(flaggedAnswerQ.IdFormCompleted.In(formCompletedQ),
                                        flaggedAnswerQ.FormQuestionSystemFlagged.Equal(true)
                                    );

                flaggedAnswerQ.OrderBy(flaggedAnswerQ.IdFormCompletedAnswer.Descending);

                FormCompletedAnswerCollection flagged = new FormCompletedAnswerCollection();
                flagged.Load(flaggedAnswerQ);



                // Keeps only the latest flagged answer per question id, because the answers are
                // ordered by answer id descending. Answers with a null question id all share key 0,
                // so only one of those is kept.
                HashSet<long> skipQuestionIds = new HashSet<long>();
                StringBuilder sbQtnList = new StringBuilder();
                foreach (FormCompletedAnswer item in flagged)
                {
                    if (!skipQuestionIds.Contains(item.IdFormQuestion.GetValueOrDefault(0)))
                    {
                        skipQuestionIds.Add(item.IdFormQuestion.GetValueOrDefault(0));

                        string name = "";
                        string timeStamp = "";
                        // One extra query runs for each kept answer to fetch who completed that
                        // form and when; if it finds nothing, the line is written without a name
                        // or time.
                        FormCompletedQuery q = new FormCompletedQuery();
                        q.Where(q.IdFormCompleted.Equal(item.IdFormCompleted.GetValueOrDefault(0)));
                        q.Select(q.FormCompletedByIdUser, q.FormCompletedDate);

                        FormCompletedCollection fc = new FormCompletedCollection();
                        fc.Load(q);

                        if (fc.Count > 0)
                        {

                            name = new UserHelper().GetDisplayName(fc[0].FormCompletedByIdUser.GetValueOrDefault(0));
                            timeStamp = fc[0].FormCompletedDate.GenerateTimeStamp();

                            // The prefix and suffix are added only to non-empty parts, so a
                            // missing user or date leaves no stray " by " or " ago" in the line.
                            if (name != string.Empty)
                            {
                                name = " by " + name;
                            }
                            if (timeStamp != string.Empty)
                            {
                                timeStamp = " " + timeStamp + " ago";
                            }

                        }
                        // For example, a title of "Brakes" with the answer "Noisy" and no user or
                        // date gives the line "Brakes [Noisy]"; AppendLine ends every line with a
                        // newline.
                        sbQtnList.AppendLine(string.Format("{0} [{1}]{2}{3}", item.FormQuestionTitle, item.FormQuestionAnswer, name, timeStamp));
                    }
                }


                string sItem = sbQtnList.ToString();
                if (sItem != string.Empty)
                {
                    string vehicleName = VehicleHelper.GetVehicleName(idVehicle, idClient);

                    // The header naming the vehicle is added only when at least one line exists,
                    // so an empty result stays empty, which GetFormCrc depends on to keep the
                    // stored checksum.
                    sItem = string.Format("IMPORTANT, Prevous Issues({0}):\r\n{1}", vehicleName, sItem);
                }

                return sItem;
            }
            catch (Exception Ex)
            {
                // The exception is logged and swallowed, and the method falls through to return an
                // empty string.
                Ex.Log();
            }

            return string.Empty;
        }

        /// <summary>
        /// True when a form with this id exists and has no client id; an id that matches no form
        /// also gives false.
        /// </summary>
        public static bool IsSystemForm(long idForm)
        {
            FormQuery q = new FormQuery();
            q.Where(q.IdForm.Equal(idForm),
                    q.IdClient.IsNull());

            return q.GetRecordCount() > 0;
        }

        /// <summary>
        /// Returns one CRC32 over the checksums of the client's active mobile-app forms, taking
        /// only forms whose security value is neither RO nor None. The cache key joins client id
        /// and vehicle id, for example "5_7".
        /// </summary>
        public static string GetFormsForMobileCrc(long idClient, long idVehicle)
        {
            string formCacheString = idClient.ToString() + "_" + idVehicle.ToString();
            object cachedTitleList = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetFormsForMobileCrc, formCacheString);

            if (cachedTitleList != null && (cachedTitleList is string))
            {
                return (string)cachedTitleList;
            }

            FormCollection col = new FormCollection();
            try
            {

                FormQuery q = new FormQuery();
                q.Where(q.IdClient.Equal(idClient),
                        q.FormStatus.Equal((int)FormStatus.Active),
                                q.FormMedium.Equal((int)FormMedium.MobileApp)
                        );

                // Ordering by form id keeps the concatenation in the same order on every call, so
                // an identical set of forms always gives the same combined checksum.
                q.OrderBy(q.IdForm.Ascending);
                col.Load(q);
                string combineCrcString = string.Empty;

                foreach (Form f in col)
                {

                    SecurityValue securityValue = SecurityHelper.GetSecurityValue(SecurityControlType.Form, "Form",
                        f.IdForm.ToString(), SecurityValue.RW);

                    if (securityValue != SecurityValue.RO && securityValue != SecurityValue.None)
                    {

                        // Each form's part comes from GetFormCrc, so vehicle forms add this
                        // vehicle's issues, and those parts may come from GetFormCrc's own cache.
                        combineCrcString += FormHelper.GetFormCrc(f,idVehicle);
                    }




                }

                // If no form qualifies, the result is the CRC32 of an empty string, which is still
                // cached and returned.
                string returnValue = HelperMethods.CalcCrc32(combineCrcString);

                // UpdateFormCrc removes this entry for every vehicle of the client when a form's
                // stored checksum changes.
                CacheGlobal.Instance.AddToCache(CacheKeys.GetFormsForMobileCrc, returnValue, 240d, formCacheString);

                return returnValue;
            }
            catch (Exception x)
            {
                // Any exception leaves the cache untouched, because AddToCache comes last in the
                // try block, so the next call queries again; this call returns an empty string.
                x.Log();
            }
            return string.Empty;

        }



        /// <summary>
        /// Loads the form by primary key and hands it to the overload below, which does all the
        /// work.
        /// </summary>
        public static void UpdateFormCrc(long idForm)
        {
            Form f = new Form();
            f.LoadByPrimaryKey(idForm);

            FormHelper.UpdateFormCrc(f);
        }

        /// <summary>
        /// Builds one string from the form's settings, then appends each active question in sort
        /// order, each followed by its active if-this-then-that rules in id order, and hashes it
        /// with CRC32. The form is saved, and the cache cleared, only when the new checksum differs
        /// from the stored one, so unchanged forms cause no write.
        /// </summary>
        public static void UpdateFormCrc(Form form)
        {
            FormQuestionQuery q = new FormQuestionQuery();
            q.Where(q.IdForm.Equal(form.IdForm),
                    q.FormQuestionStatus.Equal((int)FormQuestionStatus.Active));
            q.OrderBy(q.FormQuestionSort.Ascending);

            FormQuestionCollection col = new FormQuestionCollection();
            col.Load(q);

            // Only the fields listed here and the question and rule fields below feed the
            // checksum; changing any other form field leaves FormCrc as it was.
            string newcrcString = form.FormStatus.ToString() + "_" +
                                    form.FormMedium.ToString() + "_" +
                                    form.FormTitle + "_" +
                                    form.FormCompletedFreqency.ToString() + "_" +
                                    form.FormRequiredLogic + "_" +
                                    (form.FormEventType.GetValueOrDefault(0)).ToString() + "_" +
                                    form.FormBasedOnType.ToString() + "_" +
                                    form.FormScanCodeValueType;

            foreach (FormQuestion fq in col)
            {

                // No separator is placed between one question's last field and the next question's
                // first field, or before the rule text that follows, so the segments run straight
                // into each other.
                newcrcString += fq.FormQuestionForceAnswer.GetValueOrDefault(false).ToString() + "_" +
                           fq.FormQuestionSort.ToString() + "_" +
                           fq.FormQuestionTitle + "_" +
                           fq.FormQuestionType.ToString() + "_" +
                           fq.FormQuestionPossibleAnswer + "_" +
                           fq.FormQuestionSkipUnderNormalSituation.ToString();

                // One extra query runs per question to load its rules, so the number of queries
                // grows with the number of active questions.
                FormQuestionIfTtQuery itQ = new FormQuestionIfTtQuery();
                itQ.Where(itQ.IdFormQuestion.Equal(fq.IdFormQuestion),
                        itQ.FormQuestionIfTtStatus.Equal((int)FormQuestionIfTtStatus.Active));
                itQ.OrderBy(itQ.IdFormQuestionItTt.Ascending);

                FormQuestionIfTtCollection itCol = new FormQuestionIfTtCollection();
                itCol.Load(itQ);
                foreach (FormQuestionIfTt fqitt in itCol)
                {
                    newcrcString += fqitt.FormQuestionIfThisAnswer + "_" +
                        fqitt.FormQuestionIfTtAction.ToString();
                }

            }

            string crc = DataAccess.Helpers.CalcCrc32(newcrcString);

            if (form.FormCrc != crc)
            {
                form.FormCrc = crc;
                form.Save();

                // Each removed key is built as "client_vehicle", matching the key
                // GetFormsForMobileCrc uses; a null vehicle key gives "client_".
                foreach (var item in VehicleHelper.GetVehicleList(form.IdClient.GetValueOrDefault(0)).Keys)
                {
                    string formCacheString = form.IdClient.GetValueOrDefault(0).ToString()
                        + "_" + item?.ToString();
                    CacheGlobal.Instance.RemoveCachedItem(CacheKeys.GetFormsForMobileCrc, formCacheString);
                }
            }
        }




        /// <summary>
        /// Returns each distinct form title of the client once, in the order the rows load,
        /// including forms of any status. The list is cached under the client id, and a hit returns
        /// that same list object.
        /// </summary>
        public static List<string> GetFullFormTitleList(long idClient)
        {

            string cacheKeyItem = idClient.ToString();

            object cachedTitleList = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetFullFormTitleList, cacheKeyItem);

            if (cachedTitleList != null && (cachedTitleList is List<string>))
            {
                return (List<string>)cachedTitleList;
            }

            FormCollection formCol = new FormCollection();

            FormQuery q1 = new FormQuery("q1");
            q1.Where(q1.IdClient.Equal(idClient));
            q1.Select(q1.FormTitle);
            formCol.Load(q1);

            List<string> returnTitleList = new List<string>();

            foreach (Form item in formCol)
            {
                // List.Contains makes this check linear per title and case-sensitive, so titles
                // that differ only in case both appear.
                if (!returnTitleList.Contains(item.FormTitle))
                {
                    returnTitleList.Add(item.FormTitle);
                }

            }

            CacheGlobal.Instance.AddToCache(CacheKeys.GetFullFormTitleList, returnTitleList, 60d, cacheKeyItem);

            return returnTitleList;

        }


        /// <summary>
        /// Loads the listed forms that also belong to the given client, with their active questions
        /// prefetched. An empty id list returns an empty collection without any query, while a null
        /// list throws at Count.
        /// </summary>
        public static FormCollection GetFullFormList(List<long> idFormList, long idClient)
        {
            FormCollection result = new FormCollection();

            if (idFormList.Count >0)
            {
                FormQuery formQ = new FormQuery("q1");
                formQ.Where(formQ.IdForm.In(idFormList.ToArray()),
                            formQ.IdClient.Equal(idClient));

                // The prefetched questions are filtered by the same form ids and by active status,
                // so inactive questions never appear in the loaded forms.
                FormQuestionQuery q2 = formQ.Prefetch<FormQuestionQuery>(BusinessObjects.Form.Prefetch_FormQuestionCollectionByIdForm);

                q2.Where(q2.IdForm.In(idFormList.ToArray()),
                         q2.FormQuestionStatus.Equal((int)FormQuestionStatus.Active)
                        );


                result.Load(formQ);
            }
                
            return result;
        }


        /// <summary>
        /// Same as the four-argument overload with vehicleFormsOnly set to false.
        /// </summary>
        public static ResponseFormDatauserInfoDto GetGetFormUserInfoDto(long idClient, long idUser, long idVehicle)
        {
            return FormHelper.GetGetFormUserInfoDto(idClient, idUser, idVehicle, false);
        }

        /// <summary>
        /// Returns an empty dto at once when the vehicle control module is off for the client.
        /// Otherwise every entry added to the list is also written into formDataString as
        /// "idForm_idFormQuestion_type_value", and the CRC32 of that string becomes
        /// formCurrentUserInfoCrc, so any change to an entry changes the checksum.
        /// </summary>
        public static ResponseFormDatauserInfoDto GetGetFormUserInfoDto(long idClient, long idUser, long idVehicle, bool vehicleFormsOnly)
        {

            ResponseFormDatauserInfoDto returnItem = new ResponseFormDatauserInfoDto();
            String formDataString = String.Empty;

            if (!GeneralHelper.VehicleControlModuleEnabled(idClient))
            {
                return returnItem;
            }

            try
            {

                List<FormDataUserInfoDto> returnList = new List<FormDataUserInfoDto>();

                DateTime midnight = UserHelper.GetMidnightUtcForUser(idUser, idClient);

                FormQuery formQ = new FormQuery();
                // Only these columns are loaded, so any other Form property read in the loop below
                // is not filled from the database.
                formQ.Select(formQ.IdForm, formQ.FormCrc, formQ.FormCompletedFreqency, formQ.FormEventType,
                     formQ.FormBasedOnType, formQ.FormRequiredLogic);

                formQ.Where(formQ.IdClient.Equal(idClient),
                        formQ.FormStatus.Equal((int)FormStatus.Active),
                            formQ.FormMedium.Equal((int)FormMedium.MobileApp));

                // With vehicleFormsOnly set, the forms are limited to the four vehicle-based
                // types, combined with OR and added to the earlier conditions.
                if (vehicleFormsOnly)
                {
                    formQ.Where(formQ.Or(formQ.FormBasedOnType.Equal((int)FormBasedOnType.Vehicle),
                        formQ.FormBasedOnType.Equal((int)FormBasedOnType.VehicleFuel),
                            formQ.FormBasedOnType.Equal((int)FormBasedOnType.VehicleRepair),
                                formQ.FormBasedOnType.Equal((int)FormBasedOnType.VehicleService)));
                }

                FormCollection col = new FormCollection();
                col.Load(formQ);

                foreach (Form f in col)
                {

                    // The security value is read here but only used at the end, after the
                    // completion rules, to decide whether autoComplete may stay true.
                    SecurityValue securityValue = SecurityHelper.GetSecurityValue(SecurityControlType.Form, "Form",
                        f.IdForm.ToString(), SecurityValue.RW);

                    FormCompletedFreqency compFrequency = f.FormCompletedFreqency.ToEnum<FormCompletedFreqency>();
                    // A null event type counts as Anytime, so such forms are skipped by the check
                    // below and produce no entries.
                    FormEventType formEventType = f.FormEventType.GetValueOrDefault((int)FormEventType.Anytime).ToEnum<FormEventType>();




                    // Only forms with an event type other than Anytime get a forceToComplete or
                    // lastCompleted entry.
                    if (formEventType != FormEventType.Anytime)
                    {
                        string logic = f.FormRequiredLogic;

                        var values = new Dictionary<string, Object>();

                        // These user and vehicle lookups run again for every form that passes the
                        // event type check.
                        UserHelper userHelper = new UserHelper();
                        string login = userHelper.GetLoginUserName(idUser);
                        string headport = ZoneHelper.GetZoneName(userHelper.GetLoginUserHeadportIdZone(idUser, idClient), idClient);
                        string driverName = userHelper.GetDisplayName(idUser);
                        string vehicleRego = VehicleHelper.GetVehicleRego(idVehicle);
                        string vehicleName = VehicleHelper.GetVehicleName(idVehicle, idClient);
                        string vehicleType = VehicleHelper.GetVehicleTypeTag(idVehicle);
                        int maxRandomPerWeek = 999999999;


                        // The test is a case-insensitive substring search on the form's logic
                        // text. A null FormRequiredLogic throws here, and the outer catch then
                        // returns the dto without its list or checksum.
                        if (logic.ToLower().Contains(LogicRuleFields.FormRules.MaxRandomPerWeek.ToString().ToLower()))
                        {


                            //only check, for performance, x amount of times

                            if ((DateTime.UtcNow.Second % 6) == 0)
                            {

                                // Reached only when the current UTC second is a multiple of 6,
                                // otherwise maxRandomPerWeek keeps its default. The loop steps
                                // back from today's UTC date to Monday, for example two steps back
                                // on a Wednesday and none on a Monday.
                                DateTime mondayMidnight = DateTime.UtcNow.Date;
                                while (mondayMidnight.DayOfWeek != DayOfWeek.Monday)
                                {
                                    mondayMidnight = mondayMidnight.AddDays(-1);
                                }

                                //skip if the form has been completed, meaning its not random
                                FormCompletedQuery fcq2 = new FormCompletedQuery();
                                fcq2.Where(fcq2.IdClient.Equal(idClient),
                                       fcq2.IdForm.Equal(f.IdForm),
                                       fcq2.FormCompletedByIdUser.Equal(idUser),
                                       fcq2.FormCompletedStatus.NotEqual((int)FormCompletedStatus.Deleted),
                                       fcq2.FormCompletedDate.GreaterThanOrEqual(mondayMidnight)
                                       );
                                // If this user has a non-deleted completion of the form since
                                // Monday, maxRandomPerWeek keeps its default. Otherwise it becomes
                                // the number of non-deleted completions of this form by any user
                                // since Monday.
                                if (fcq2.GetRecordCount() <= 0)
                                {
                                    fcq2 = new FormCompletedQuery();
                                    fcq2.Where(fcq2.IdClient.Equal(idClient),
                                       fcq2.IdForm.Equal(f.IdForm),
                                       fcq2.FormCompletedStatus.NotEqual((int)FormCompletedStatus.Deleted),
                                       fcq2.FormCompletedDate.GreaterThanOrEqual(mondayMidnight)
                                       );

                                    maxRandomPerWeek = fcq2.GetRecordCount();
                                }

                            }

                        }




                        // Keys are the rule field names in lower case and values are lower-cased
                        // too, apart from maxRandomPerWeek, which goes in as a plain decimal
                        // string.
                        values.Add(LogicRuleFields.FormRules.DriverName.ToString().ToLower(), driverName.ToLower());
                        values.Add(LogicRuleFields.FormRules.LoginName.ToString().ToLower(), login.ToLower());
                        values.Add(LogicRuleFields.FormRules.VehicleRego.ToString().ToLower(), vehicleRego.ToLower());
                        values.Add(LogicRuleFields.FormRules.VehicleName.ToString().ToLower(), vehicleName.ToLower());
                        values.Add(LogicRuleFields.FormRules.VehicleType.ToString().ToLower(), vehicleType.ToLower());
                        values.Add(LogicRuleFields.FormRules.DriverHeadport.ToString().ToLower(), headport.ToLower());
                        values.Add(LogicRuleFields.FormRules.MaxRandomPerWeek.ToString().ToLower(), maxRandomPerWeek.ToString());



                        LogicTree.LogicTree logicTree = new LogicTree.LogicTree();
                        // Empty logic always matches; otherwise LogicTree decides. Forms whose
                        // logic does not match get no lastCompleted or forceToComplete entry at
                        // all.
                        if (logic == string.Empty || logicTree.IsMatch(values, logic))
                        {
                            bool autoComplete = true;

                            // ScanCode forms skip the last-completion lookup, so they get no
                            // lastCompleted entry and stay forced unless the security check below
                            // turns that off.
                            if (formEventType != FormEventType.ScanCode)
                            {
                                // A form with no base type is treated as User-based.
                                FormBasedOnType basedOnType = f.FormBasedOnType.GetValueOrDefault(((int)FormBasedOnType.User)).ToEnum<FormBasedOnType>();


                                FormCompletedQuery q = new FormCompletedQuery();
                                //get last time completed
                                q.Where(q.IdForm.Equal(f.IdForm), q.FormCompletedStatus.NotEqual((int)FormCompletedStatus.Deleted));


                                // Base types not listed here add no filter, so the newest
                                // completion of the form by anyone counts.
                                switch (basedOnType)
                                {
                                    case FormBasedOnType.Vehicle:
                                    case FormBasedOnType.VehicleService:
                                    case FormBasedOnType.VehicleRepair:
                                    case FormBasedOnType.VehicleFuel:
                                        q.Where(q.FormCompletedByIdVehicle.Equal(idVehicle));
                                        break;
                                    case FormBasedOnType.User:
                                        q.Where(q.FormCompletedByIdUser.Equal(idUser));
                                        break;

                                }
                                q.OrderBy(q.FormCompletedDate.Descending);
                                // Page 1 with a page size of 1 loads only the newest completion.
                                q.es.PageNumber = 1;
                                q.es.PageSize = 1;
                                FormCompletedCollection last = new FormCompletedCollection();
                                last.Load(q);

                                if (last.Count > 0)
                                {
                                    DateTime lastDate = last[0].FormCompletedDate;
                                    FormDataUserInfoDto fd = new FormDataUserInfoDto
                                    {
                                        idForm = f.IdForm,
                                        formUserInfoType = FormUserInfoType.lastCompleted.ToString(),
                                        value = lastDate.ToString_SimpleDateTime(UserHelper.GetUserTimeCulture(idUser, idClient))
                                    };
                                    returnList.Add(fd);
                                    formDataString += string.Format("{0}_{1}_{2}_{3}",
                                        fd.idForm, fd.idFormQuestion, fd.formUserInfoType, fd.value);


                                    // The age is measured against the current UTC time.
                                    TimeSpan diff = DateTime.UtcNow.Subtract(lastDate);
                                    switch (compFrequency)
                                    {
                                        // For Daily forms, a completion after the user's midnight
                                        // in UTC stops the form being forced; this compares dates
                                        // and does not use diff.
                                        case FormCompletedFreqency.Daily:
                                            DateTime midnight2 = UserHelper.GetMidnightUtcForUser(idUser, idClient);
                                            if (lastDate > midnight2)
                                            {
                                                autoComplete = false;
                                            }
                                            break;
                                        // For example, a completion 6 days ago is under 6.5 days,
                                        // so the form is not forced; one 7 days ago forces it
                                        // again.
                                        case FormCompletedFreqency.Weekly:
                                            if (diff.TotalDays < 6.5)
                                            {
                                                autoComplete = false;
                                            }
                                            break;
                                        // Monthly uses a fixed 28-day window; frequencies with no
                                        // case here leave autoComplete true.
                                        case FormCompletedFreqency.Monthly:
                                            if (diff.TotalDays < 28)
                                            {
                                                autoComplete = false;
                                            }
                                            break;

                                    }
                                }

                            }

                            // Only RW keeps the form forced; RO, None or any other value turns
                            // forceToComplete into "no".
                            if (autoComplete)
                            {
                                //final admin option is to set autofill off for this form
                                autoComplete = securityValue == SecurityValue.RW;
                            }

                            // Each form that passed the logic check gets exactly one
                            // forceToComplete entry, with the value "yes" or "no".
                            FormDataUserInfoDto isFocre = new FormDataUserInfoDto
                            {
                                idForm = f.IdForm,
                                formUserInfoType = FormUserInfoType.forceToComplete.ToString(),
                                value = autoComplete ? "yes" : "no"
                            };
                            returnList.Add(isFocre);
                            formDataString += string.Format("{0}_{1}_{2}_{3}", isFocre.idForm, isFocre.idFormQuestion, isFocre.formUserInfoType, isFocre.value);
                        }
                    }
                }

                    // Odometer hints are added for any positive vehicle id, after the form loop
                    // and whether or not any form matched.
                    if (idVehicle > 0)
                    {

                        //Get all answers of Forced questions that pertain to the previous answer regarding value
                        //ie. odometer


                        List<FormDataUserInfoDto> answerList = null;

                        // The cache key holds only the vehicle id, so a list cached for one client
                        // or vehicleFormsOnly value is returned for the other values too.
                        string cacheKey = string.Format("{0}", idVehicle);

                        object cachedTitleList = CacheGlobal.Instance.GetCachedItem(CacheKeys.FormCompletedAnswerVehicles, cacheKey);

                        if (cachedTitleList != null && (cachedTitleList is List<FormDataUserInfoDto>))
                        {
                            answerList = (List<FormDataUserInfoDto>)cachedTitleList;
                        }
                        else
                        {
                            FormCompletedAnswerQuery answerQ = new FormCompletedAnswerQuery("q6");
                            FormCompletedQuery compQ = new FormCompletedQuery("q7");
                            FormQuery formQ1 = new FormQuery("q8");
                            formQ1.Select(formQ1.IdForm);
                            formQ1.Where(formQ1.IdClient.Equal(idClient),
                                                formQ1.FormStatus.Equal((int)FormStatus.Active));

                            if (vehicleFormsOnly)
                            {
                                formQ1.Where(formQ1.Or(formQ1.FormBasedOnType.Equal((int)FormBasedOnType.Vehicle),
                                        formQ1.FormBasedOnType.Equal((int)FormBasedOnType.VehicleFuel),
                                            formQ1.FormBasedOnType.Equal((int)FormBasedOnType.VehicleRepair),
                                                formQ1.FormBasedOnType.Equal((int)FormBasedOnType.VehicleService)));
                            }
                            FormQuestionQuery formQuestionQ = new FormQuestionQuery("q9");
                            // This subquery selects ids of the active forms chosen above that
                            // contain an active odometer question.
                            formQuestionQ.Where(formQuestionQ.IdForm.In(formQ1),
                                        formQuestionQ.FormQuestionStatus.Equal((int)FormQuestionStatus.Active),
                                formQuestionQ.FormQuestionType.Equal((int)FormQuestionType.VehicleOdometerResponse));
                            formQuestionQ.Select(formQuestionQ.IdForm);

                            // Picks at most five non-deleted completions of those forms for this
                            // vehicle, newest first, returning only their ids.
                            compQ.Where(compQ.IdForm.In(formQuestionQ),
                                compQ.FormCompletedStatus.NotEqual((int)FormCompletedStatus.Deleted),
                                compQ.FormCompletedByIdVehicle.Equal(idVehicle));
                            compQ.OrderBy(compQ.FormCompletedDate.Descending);
                            compQ.es.PageSize = 5;
                            compQ.es.PageNumber = 1;
                            compQ.Select(compQ.IdFormCompleted);

                            FormCompletedCollection col2 = new FormCompletedCollection();
                            col2.Load(compQ);

                            answerList = new List<FormDataUserInfoDto>();

                            foreach (FormCompleted item in col2)
                            {
                                answerQ = new FormCompletedAnswerQuery("q6");
                                answerQ.Where(answerQ.IdFormCompleted.Equal(item.IdFormCompleted),
                                    answerQ.FormQuestionType.Equal((int)FormQuestionType.VehicleOdometerResponse)
                                    );

                                answerQ.Select(answerQ.FormQuestionAnswer, answerQ.IdFormQuestion);
                                FormCompletedAnswerCollection col3 = new FormCompletedAnswerCollection();
                                col3.Load(answerQ);

                                // The first completion whose first odometer answer is not empty
                                // supplies the single hint and the loop stops, so the list holds
                                // at most one entry.
                                if (col3.Count > 0 && col3[0].FormQuestionAnswer != string.Empty)
                                {
                                    // The hint carries the question id but leaves idForm unset, so
                                    // the app matches it by question.
                                    FormDataUserInfoDto item2 = new FormDataUserInfoDto
                                    {
                                        idFormQuestion = col3[0].IdFormQuestion.GetValueOrDefault(0),
                                        formUserInfoType = FormUserInfoType.answerHint.ToString(),
                                        value = col3[0].FormQuestionAnswer

                                    };
                                    answerList.Add(item2);
                                    break;
                                }
                            }

                            // An empty list is cached too, so a vehicle with no odometer readings
                            // is not queried again until the entry expires.
                            CacheGlobal.Instance.AddToCache(CacheKeys.FormCompletedAnswerVehicles, answerList, 600d, cacheKey);




                        }

                        if (answerList != null)
                        {
                            foreach (FormDataUserInfoDto item2 in answerList)
                            {
                                returnList.Add(item2);
                                formDataString += string.Format("{0}_{1}_{2}_{3}", item2.idForm, item2.idFormQuestion, item2.formUserInfoType, item2.value);
                            }
                        }
                    }


                // The list and checksum are set only here, at the end of the try block, so a
                // failure anywhere earlier leaves both unset in the returned dto.
                returnItem.formList = returnList;
                returnItem.formCurrentUserInfoCrc = HelperMethods.CalcCrc32(formDataString);

            }
            catch (Exception x)
            {
                x.Log();
            }
            return returnItem;
        }


        /// <summary>
        /// Returns only the checksum part of GetGetFormUserInfoDto, cached under a key such as
        /// "5_9_3_False" for client 5, user 9, vehicle 3 and vehicleFormsOnly false.
        /// </summary>
        public static string GetFormUserInfo(long idClient, long idUser, long idVehicle, bool vehicleFormsOnly)
        {
            string cachekey = string.Format("{0}_{1}_{2}_{3}", idClient, idUser, idVehicle, vehicleFormsOnly);

            object cachedTitleList = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetFormUserInfo, cachekey);

            if (cachedTitleList != null && (cachedTitleList is string))
            {
                return (string)cachedTitleList;
            }

            string returnString = string.Empty;
            returnString = GetGetFormUserInfoDto(idClient, idUser, idVehicle, vehicleFormsOnly).formCurrentUserInfoCrc;

            // The cache time given here is 1, much shorter than the values used by the other
            // methods in this class.
            CacheGlobal.Instance.AddToCache(CacheKeys.GetFormUserInfo, returnString, 1, cachekey);

            return returnString;
        }
    }
}
