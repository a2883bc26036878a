/*
 * Event arguments that carry an integer country code, fixed at construction and read back through
 * CountryCode().
 */
using System;

namespace GALRENEX
{
    public class CultureArgs : EventArgs
    {
        private int intCountrycode;

        public CultureArgs(int n)
        {
            intCountrycode = n;
        }

        public int CountryCode()
        {
            return intCountrycode;
        }

    }
}
