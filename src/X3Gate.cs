namespace X3_Mayhem_Galaxy_Generator
{
    /// <summary>
    /// A gate on side s of its sector (0 north, 1 south, 2 west, 3 east), leading to cell (gx, gy).
    /// </summary>
    internal class X3Gate
    {
        public int s, gx, gy;
    }
}
