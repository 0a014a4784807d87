/*
 * Wraps one mutable decimal Value, zero by default, in a reference type.
 */
using System;

namespace RuchTowaru
{
    public class DecimalState
    {
        public Decimal Value;

        public DecimalState()
        {
        }
    }
}
