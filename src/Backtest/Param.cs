/*
 * Groups three double values, deb, fin and step, into one value struct.
 */
namespace Backtest
{
    public struct Param
    {
        public double deb,
                      fin,
                      step;
    }
}
