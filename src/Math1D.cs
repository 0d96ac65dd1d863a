using System;

namespace EvnoMex
{
    public static class Math1D
    {
        /// <summary>
        /// A copy of the array resized to n, with the kept values first.
        /// </summary>
        public static T[] ReDim<T>(T[] array, int n)
        {
            T[] resized = new T[n];
            Array.Copy(array, resized, Math.Min(array.Length, n));
            return resized;
        }
    }
}
