using System.Collections.Generic;

namespace X3_Mayhem_Galaxy_Generator
{
    /// <summary>
    /// The galaxy being generated: one shared instance holding every sector.
    /// </summary>
    internal class X3Galaxy
    {
        public static readonly X3Galaxy Instance = new X3Galaxy();
        public List<X3Sector> Sectors = new List<X3Sector>();
    }
}
