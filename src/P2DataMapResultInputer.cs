/*
 * Hands out the shared static UnitTypes field exactly as stored, without loading anything.
 */
using Common;

namespace P2DataMapResult
{
    public static partial class P2DataMapResultInputer
    {
        private static UnitTypes uts = null;

        public static UnitTypes LoadP2DataMapResult()
        {         
            return P2DataMapResultInputer.uts;
        }
    }
}
