/*
 * Pairs a double balance with the int ntickext in one struct.
 */
namespace Backtest
{
    public struct bal
    {
        public double balance;
        public int ntickext;
    }
}
