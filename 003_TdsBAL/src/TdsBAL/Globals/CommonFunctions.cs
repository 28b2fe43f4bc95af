/*
 * Small numeric helpers that clamp a value at zero and pick the smallest of several values.
 */
namespace TdsBAL.Globals
{
    public static class CommonFunctions
    {
        /// <summary>
        /// NaN is not below zero, so it comes back unchanged.
        /// </summary>
        public static double CheckNegative(double ChkValue)
        {
            if (ChkValue < 0) // check if the value is negative
            {
                return 0;
            }
            else
            {
                return ChkValue;
            }
        }

        /// <summary>
        /// An empty call throws at args[0]; GetMinimum(4, 2, 7) returns 2.
        /// </summary>
        public static double GetMinimum(params double[] args)
        {
            double min = args[0];
            for (int i = 1; i < args.Length; i++)
            {
                if (min > args[i])
                {
                    min = args[i];
                }
            }
            return min;
        }
    }
}
