/*
 * Internal struct holding a begin and an end month and day, with no year.
 */
namespace Backtest
{
    struct dateSavings
    {
        public int monthbegin, daybegin, monthend, dayend;
    }
    
}
