/*
 * Classes that XmlSerializer fills from a loadBalancer XML document. The root holds a version, a
 * list of virtualServer elements and one pool, and the pool holds a list of member elements.
 * DeserilizeResult is the entry point: it turns a string into the root object. Every scalar field
 * is a string, so values such as weight or port stay as text. XmlSerializer matches element names
 * to these lowercase property names case-sensitively, so renaming a property stops its element
 * from being read.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace DortaNix.Common.Dto.VmwareEdge
{
    [XmlRoot(ElementName = "loadBalancer")]
    public class EdgeLoadBalancerConfigResponseDto
    {
        public EdgeLoadBalancerConfigResponseDto()
        {
            version = string.Empty;
            virtualServer = new List<EdgeLoadBalancerConfigResponseDto2>();
            pool = new EdgeLoadBalancerConfigResponseDto3();
        }

        public string version { get; set; }

        /// <summary>
        /// Because XmlElement is placed on the list, repeated virtualServer elements sit directly
        /// under loadBalancer with no wrapping element, and each one becomes one list entry.
        /// </summary>
        [XmlElement("virtualServer")]
        public List<EdgeLoadBalancerConfigResponseDto2> virtualServer { get; set; }

        /// <summary>
        /// Only one pool is modelled; if the element is absent, the empty pool created in the
        /// constructor remains.
        /// </summary>
        [XmlElement("pool")]
        public EdgeLoadBalancerConfigResponseDto3 pool { get; set; }

        /// <summary>
        /// Builds a new serializer on each call and reads the whole string; text that is not XML,
        /// or whose root is not loadBalancer, makes Deserialize throw InvalidOperationException.
        /// </summary>
        public static EdgeLoadBalancerConfigResponseDto DeserilizeResult(string content)
        {
            var serializer = new XmlSerializer(typeof(EdgeLoadBalancerConfigResponseDto));

            using (StringReader reader = new StringReader(content))
            {
                return (EdgeLoadBalancerConfigResponseDto)serializer.Deserialize(reader);
            }
        }
    }

    /// <summary>
    /// Has no properties, so any content inside a virtualServer element is ignored and only the
    /// number of such elements is kept.
    /// </summary>
    public class EdgeLoadBalancerConfigResponseDto2
    {
        public EdgeLoadBalancerConfigResponseDto2() { }
    }

    /// <summary>
    /// This root name only applies when the class is serialized on its own; when nested under
    /// loadBalancer, the pool property's XmlElement name is used.
    /// </summary>
    [XmlRoot(ElementName = "pool")]
    public class EdgeLoadBalancerConfigResponseDto3
    {
        public EdgeLoadBalancerConfigResponseDto3()
        {
            member = new List<EdgeLoadBalancerConfigResponseDto4>();

            poolId = string.Empty;
            name = string.Empty;
            description = string.Empty;
            algorithm = string.Empty;
            transparent = string.Empty;
            monitorId = string.Empty;
        }

        [XmlElement("member")]
        public List<EdgeLoadBalancerConfigResponseDto4> member { get; set; }

        public string poolId { get; set; }
        public string name { get; set; }
        public string description { get; set; }
        public string algorithm { get; set; }
        public string transparent { get; set; }
        public string monitorId { get; set; }
    }

    /// <summary>
    /// One pool member, with every field kept as raw text; for example, a weight of 1 arrives as
    /// "1" and a missing element leaves an empty string.
    /// </summary>
    public class EdgeLoadBalancerConfigResponseDto4
    {
        public EdgeLoadBalancerConfigResponseDto4()
        {
            memberId = string.Empty;
            ipAddress = string.Empty;
            weight = string.Empty;
            monitorPort = string.Empty;
            port = string.Empty;
            maxConn = string.Empty;
            minConn = string.Empty;
            condition = string.Empty;
            name = string.Empty;
        }

        public string memberId { get; set; }
        public string ipAddress { get; set; }
        public string weight { get; set; }
        public string monitorPort { get; set; }
        public string port { get; set; }
        public string maxConn { get; set; }
        public string minConn { get; set; }
        public string condition { get; set; }
        public string name { get; set; }
    }
}
