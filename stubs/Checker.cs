// Stand-in for the licence reader, which can't be had here: it grants no domain, ever, so
// Platform's DomainsController always shows the missing-licence message.
namespace Cyriren.Presentation
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;

    public static class Checker
    {
        public static IEnumerable<string> GetDomains(Assembly assembly)
        {
            return Array.Empty<string>();
        }
    }
}
