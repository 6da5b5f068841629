/*
 * Sex codes 0 and 1; English names alias the same values.
 */
using System;

namespace Cash.Entity.Enum
{
    public enum Sex
    {
        男 = 0,
        女 = 1,
        Male = 男,
        Female = 女,
    }
}
