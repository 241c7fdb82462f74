/*
 * Provides small general helpers: listing an enum's values with their names, turning a
 * two-dimensional array into a list of row lists, a range test whose bounds may come in either
 * order, and an in-place random shuffle drawing from one Random shared by every call.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace X3_Mayhem_Galaxy_Generator
{
    public static class Extensions
    {
        static Random rng = new Random();
        public class EnumList
        {
            /// <summary>
            /// Each value is paired with its ToString name, in the order Enum.GetValues returns
            /// them.
            /// </summary>
            public static IEnumerable<KeyValuePair<T, String>> Of<T>()
            {
                return Enum.GetValues(typeof(T)).Cast<T>()
                    .Select(p => new KeyValuePair<T, String>(p, p.ToString())).ToList();
            }
        }
        /// <summary>
        /// Each first-index row becomes one inner list, so a 2-by-3 array yields two lists of
        /// three.
        /// </summary>
        public static List<List<T>> ToList<T>(this T[,] array)
        {
            List<List<T>> _tmp = new List<List<T>>();
            int _rows = array.GetLength(0), _columns = array.GetLength(1);
            for(int rc = 0; rc < _rows; ++rc)
            {
                List<T> _columntmp = new List<T>(_columns);
                for (int cc = 0; cc < _columns; ++cc)
                    _columntmp.Add(array[rc, cc]);
                _tmp.Add(_columntmp);
            }
            return _tmp;
        }
        /// <summary>
        /// Swapping the bounds gives the same answer; with equal bounds the exclusive test is
        /// always false and the inclusive one holds only when num equals them.
        /// </summary>
        public static bool Between(this int num, int lower, int upper, bool inclusive = false)
        {
            if (lower < upper)
                return inclusive ? lower <= num && num <= upper : lower < num && num < upper;
            else return inclusive ? upper <= num && num <= lower : upper < num && num < lower;
        }
        /// <summary>
        /// Fisher–Yates: each pass swaps position n with a random index from 0 to n inclusive, so
        /// lists of zero or one element stay unchanged.
        /// </summary>
        public static void Shuffle<T>(this IList<T> list)
        {
            int n = list.Count;
            while (n > 1)
            {
                n--;
                int k = rng.Next(n + 1);
                T value = list[k];
                list[k] = list[n];
                list[n] = value;
            }
        }
    }
}
