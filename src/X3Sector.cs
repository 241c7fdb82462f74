using System.Collections.Generic;

namespace X3_Mayhem_Galaxy_Generator
{
    /// <summary>
    /// A sector at grid cell (x, y), counted from 0, with the gates that leave it.
    /// </summary>
    internal class X3Sector
    {
        public int x, y;
        public List<X3Gate> Gates = new List<X3Gate>();
    }
}
