/*
 * Writes a galaxy layout as plain text: a version header and a fixed camera record, then one
 * positioned record per existing sector in column-major grid order, each followed by one record
 * per gate. Gate positions are their sector's position shifted toward the gate's side, and all
 * records share one running number.
 */
using System;
using System.Text;
using System.Linq;

namespace X3_Mayhem_Galaxy_Generator
{
    internal class BodGen
    {
        /// <summary>
        /// Running record counter shared with CreateGateLine; each call numbers its records from 2.
        /// </summary>
        static int recordNumber = 2;
        public static string Generate_00749()
        {
            StringBuilder sb = new StringBuilder();
            // Restarting at 2 keeps the numbering the same across repeated calls, after the
            // camera's record 0.
            recordNumber = 2;
            const int _ogOffsetX = -36433, _ogOffsetY = 34776, _offsetDistX = 10000, _offsetDistY = 10000;
            string _secString = string.Empty;
            // Grid bounds are the largest sector coordinates plus one, so every cell from 0 to the
            // maximum is visited; Max throws on an empty sector list.
            int _maxnumx = X3Galaxy.Instance.Sectors.Max(item => item.x) + 1, _maxnumy = X3Galaxy.Instance.Sectors.Max(item => item.y) + 1;
            sb.AppendLine("VER: 3;");
            sb.AppendLine("P 0; B -1; N Camera01; c");
            sb.AppendLine("  { 0x0808;  0; 0; -19818;  0; 0; 32;  0.000000;  1.570796; -1;  -1; } // 0");
            for (int xc = 0; xc < _maxnumx; ++xc)
                for (int yc = 0; yc < _maxnumy; ++yc)
                {
                    if (X3Galaxy.Instance.Sectors.Exists(item => item.x == xc && item.y == yc))
                    {
                        X3Sector _sector = X3Galaxy.Instance.Sectors.Find(item => item.x == xc && item.y == yc);
                        _secString = SecString(xc + 1, yc + 1);
                        sb.AppendLine(string.Format("P {0}; B {1}; N {2};", recordNumber, _secString, _secString));
                        // Columns step right and rows step down by 10000, so the sector at xc=2,
                        // yc=1 lands at (-16433, 24776) and is named 0302.
                        int _spaceX = _ogOffsetX + xc * _offsetDistX, _spaceY = _ogOffsetY - yc * _offsetDistY;
                        sb.AppendLine(string.Format("  {{ 0x2002;  {0}; {1}; 0;  0.000000; 0.000000; 0.000000; 0.000000;  -1;  -1; }} // 0", _spaceX, _spaceY));
                        recordNumber++;
                        foreach(X3Gate _gate in _sector.Gates)
                        {
                            // A destination more than one row away shifts the gate's x by 500, and
                            // one more than one column away shifts its y by 500.
                            int _farY = Math.Abs(_sector.y - _gate.gy) > 1 ? 500 : 0, _farX = Math.Abs(_sector.x - _gate.gx) > 1 ? 500 : 0;
                            CreateGateLine(sb, _gate.s, _gate.gx, _gate.gy, _spaceX + _farY, _spaceY + _farX, _secString);
                            recordNumber++;
                        }
                    }
                }
            return sb.ToString();
        }
        /// <summary>
        /// Names the gate by joining both sector names, so 0302 and 0303 give 03020303, and places
        /// it 3500 units from the sector on the side given by direction: 0 adds to y, 1 subtracts
        /// from y, 2 subtracts from x, 3 adds to x.
        /// </summary>
        private static void CreateGateLine(StringBuilder sb, int gatedirection, int destX, int destY, int spacex, int spacey, string mainsectorstring)
        {
            string _gateString = mainsectorstring + SecString(destX + 1, destY + 1);
            sb.AppendLine(string.Format("P {0}; B {1}; N {2};", recordNumber, _gateString, _gateString));
            // Any other direction writes only the name line, with no position line.
            switch (gatedirection)
            {
                case 0:
                    spacey += 3500;
                    sb.AppendLine(string.Format("  {{ 0x2002;  {0}; {1}; 0;  0.750000; 0.000000; 0.000000; -1.000000;  -1;  -1; }} // 0", spacex, spacey));
                    break;
                case 1:
                    spacey -= 3500;
                    sb.AppendLine(string.Format("  {{ 0x2002;  {0}; {1}; 0;  0.250000; 0.000000; 0.000000; -1.000000;  -1;  -1; }} // 0", spacex, spacey));
                    break;
                case 2:
                    spacex -= 3500;
                    sb.AppendLine(string.Format("  {{ 0x2002;  {0}; {1}; 0;  0.500000; 0.000000; 1.000000;  0.000000;  -1;  -1; }} // 0", spacex, spacey));
                    break;
                case 3:
                    spacex += 3500;
                    sb.AppendLine(string.Format("  {{ 0x2002;  {0}; {1}; 0;  0.000000; 0.000000; 1.000000;  0.000000;  -1;  -1; }} // 0", spacex, spacey));
                    break;
            }
        }
        private static string SecString(int subX, int subY)
        {
            return LeadZero(subX) + LeadZero(subY);
        }
        /// <summary>
        /// Pads to two digits, so 5 becomes 05 while 12 and 123 stay unchanged.
        /// </summary>
        private static string LeadZero(int anum)
        {
            if (anum < 10) return "0" + anum.ToString();
            return anum.ToString();
        }
    }
}
