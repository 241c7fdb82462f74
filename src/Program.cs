using System;
using System.Linq;
using System.Xml.Linq;

namespace X3_Mayhem_Galaxy_Generator
{
    internal class Program
    {
        /// <summary>
        /// Reads the universe map named by the one argument and writes the galaxy map body file
        /// (00749) to standard output.
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: GalaxyGenerator <universe map .xml> > 00749.bod");
                return 1;
            }
            // Sectors are the o elements with t="1"; their gates are child o elements with t="18".
            foreach (XElement _sectorElement in XDocument.Load(args[0]).Descendants("o").Where(item => (string)item.Attribute("t") == "1"))
            {
                X3Sector _sector = new X3Sector { x = (int)_sectorElement.Attribute("x"), y = (int)_sectorElement.Attribute("y") };
                foreach (XElement _gateElement in _sectorElement.Elements("o").Where(item => (string)item.Attribute("t") == "18"))
                    _sector.Gates.Add(new X3Gate { s = (int)_gateElement.Attribute("s"), gx = (int)_gateElement.Attribute("gx"), gy = (int)_gateElement.Attribute("gy") });
                X3Galaxy.Instance.Sectors.Add(_sector);
            }
            Console.Write(BodGen.Generate_00749());
            return 0;
        }
    }
}
