/*
 * Debug level that DebugPrint.OutputDebugString writes first in each trace line.
 */
namespace Common
{
    public enum DebugLevel
    {
        Important
    }
}
