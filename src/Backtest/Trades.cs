/*
 * Holds one trade as a value struct, with entry fields followed by matching exit fields, then
 * profit and commission.
 */
using System;

namespace Backtest
{
    public struct Trades
    {
        public string nomnews;
        public int IDnews;
        public string typeEnt;
        public int ntickent;
        public DateTime dtent;
        public double ent,
                      entR;
        public string typeExt;
        /// <summary>
        /// The bal struct has a field with this same name.
        /// </summary>
        public int ntickext;
        public DateTime dtext;
        public double ext,
                      extR,
                      profit,
                      com;
    }
}
