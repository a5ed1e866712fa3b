/*
 * Describes one index as a list of property names plus its type.
 */
using System.Collections.Generic;

namespace PeltaZa.Common.Model.Model
{
    public class EFIndex
    {
        public List<string> Properties { get; set; }

        public IndexType IndexType { get; set; } 
    }
}
