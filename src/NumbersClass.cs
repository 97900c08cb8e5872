/*
 * Maps App.period, converted to an int, to a fixed coefficient from a table of 21 entries covering
 * periods 10 through 30. The table values grow with the period, from about 1.81 at 10 to about
 * 6.16 at 30. Any other period gives 1, so callers get a neutral multiplier instead of an error
 * when the period is outside that range.
 */
using System;


namespace PrivoMex
{
    public class NumbersClass
    {
        /// <summary>
        /// Reads the shared App.period on every call, so the result follows the current value and
        /// nothing is cached.
        /// </summary>
        public static double Coefitient()
        {
            double result = 0;
            // Convert.ToInt32 throws if App.period cannot be converted, for example text that is
            // not a number, and this method does not catch it.
            switch (Convert.ToInt32(App.period))
            {
                // Example: a period of 20 reaches case 20 and returns 3.25640264226411, and a
                // period of 15 returns 2.41604521231568.
                case 10:
                    result = 1.81241596159592;
                    break;
                case 11:
                    result = 1.91802958293937;
                    break;
                case 12:
                    result = 2.0306713318192;
                    break;
                case 13:
                    result = 2.15084124447786;
                    break;
                case 14:
                    result = 2.27909761388286;
                    break;
                case 15:
                    result = 2.41604521231568;
                    break;
                case 16:
                    result = 2.56232574261902;
                    break;
                case 17:
                    result = 2.71866036840577;
                    break;
                case 18:
                    result = 2.88587294684374;
                    break;
                case 19:
                    result = 3.06480422796453;
                    break;
                case 20:
                    result = 3.25640264226411;
                    break;
                case 21:
                    result = 3.46167765733475;
                    break;
                case 22:
                    result = 3.68184280934587;
                    break;
                case 23:
                    result = 3.9181683548272;
                    break;
                case 24:
                    result = 4.17200424623987;
                    break;
                case 25:
                    result = 4.44489282505455;
                    break;
                case 26:
                    result = 4.73848751354484;
                    break;
                case 27:
                    result = 5.05475727769301;
                    break;
                case 28:
                    result = 5.39585569263792;
                    break;
                case 29:
                    result = 5.7640085204319;
                    break;
                case 30:
                    result = 6.16186033776317;
                    break;
                // Periods below 10 or above 30, such as 9 or 31, land here and give 1.
                default:
                    result = 1;
                    break;
            }
            return result;
        }
    }
}
