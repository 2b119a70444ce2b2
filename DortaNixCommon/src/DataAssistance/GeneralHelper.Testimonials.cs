/*
 * Builds the list of public testimonials shown to visitors and holds a per-client feature switch.
 * Active testimonial rows are loaded in id order, and a row is kept only if it has a usable link
 * and a logo file. Each kept row becomes a DTO with the client's name and a thumbnail URL. The
 * finished list is sorted by client name and kept in the global cache.
 */
using System;
using System.Collections.Generic;
using DortaNix.Common.Dto;
using DortaNix.Common.Enumerator;
using Newtonsoft.Json;
using System.Net.Http;
using System.Security.AccessControl;
using System.Net.Mail;
using BusinessObjects;

namespace DortaNix.Common.DataAssistance
{
    public partial class GeneralHelper
    {
        public static List<TestimonialDto> GetPublicTestimonials()
        {
            List<TestimonialDto> list = new List<TestimonialDto>();
            string staticKey = "";

            // The empty staticKey means all callers share one cache entry, so a cached list is
            // returned without touching the database.
            object obj = CacheGlobal.Instance.GetCachedItem(CacheKeys.GetPublicTestimonials, staticKey);
            if ((obj != null) && (obj is List<TestimonialDto>))
            {
                return (List<TestimonialDto>)obj;
            }

            TestimonialQuery query = new TestimonialQuery();
            query.Where(
                query.ClientTestimonialActive.Equal(true)
                );

            query.OrderBy(query.IdTestimonial.Ascending);

            TestimonialCollection collection = new TestimonialCollection();
            collection.Load(
                query);

            foreach (Testimonial testimonial in collection)
            {
                //no url
                if (!testimonial.ClientUrl.ToLower().StartsWith("http"))
                {
                    if (testimonial.ClientUrl.Trim().ToLower().StartsWith("www"))
                    {
                        testimonial.ClientUrl = "http://" + testimonial.ClientUrl;
                        testimonial.Save();
                    }
                    else
                    {
                        continue;
                    }
                }

                // Rows with no logo file id, or an id of zero or less, are left out.
                if (testimonial.ClientLogoIdFileLocation.GetValueOrDefault(0) > 0)
                {
                    // The logo points straight at the thumbnail resource at width 200. For
                    // example, file id 42 gives "{DortaNixUrl}/Resource/ImageFileThumb/42/200".
                    TestimonialDto testimonialDto = new TestimonialDto();
                    testimonialDto.Url = testimonial.ClientUrl;
                    testimonialDto.ClientName = new ClientHelper().GetClientName(testimonial.IdClient.GetValueOrDefault(0));

                    //bypass the doc logic and use direct url, multiple client will request this    
                    testimonialDto.Logo = string.Format("{0}/Resource/ImageFileThumb/{1}/200", Consts.DortaNixUrl, testimonial.ClientLogoIdFileLocation.GetValueOrDefault(0));

                    list.Add(testimonialDto);
                }
            }

            // Sorting by name replaces the id order set by the query. Only a non-empty list is
            // cached, so an empty result queries again on every call.
            list.Sort(delegate (TestimonialDto x, TestimonialDto y){ return x.ClientName.CompareTo(y.ClientName); });
            //this will cache list for 120 min/2 Hours
            if (list.Count > 0)
                CacheGlobal.Instance.AddToCache(CacheKeys.GetPublicTestimonials, list, 120, staticKey);

            return list;
        }

        /// <summary>
        /// The result depends only on idClient. It is true just for the two client ids named in
        /// Consts.
        /// </summary>
        public static bool GetEnableDriverLoadEquipmentPerItemFeature(long idClient, long idUser)
        {
            //selected equipment per item in the load is intended to act kind of hybrid equipment code to help ease out collaboration
            //between a driver and the dispatcher.
            if (idClient == Consts.MideRioIdClient || idClient == Consts.CreamyIdClient)
            {
                return true;
            }

            return false;
        }
    }
}
