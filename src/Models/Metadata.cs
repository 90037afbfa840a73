/*
 * Shape of the metadata JSON: a list of services, each with a title and a URI.
 */
using System.Collections.Generic;

namespace bellatia.csa.Models
{
    public class Metadata
    {
        public IList<Service> Services { get; set; }
    }

    public class Service
    {
        public string Title { get; set; }
        public string Uri { get; set; }
    }
}
