/*
 * Gives the partial P2MapInputer class a public parameterless constructor that does nothing.
 */
namespace P2DataMapResult
{
    public partial class P2MapInputer
    {
        public P2MapInputer()
        {
        }
    }
}
