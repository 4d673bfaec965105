using System.Collections.Generic;

namespace Backtest
{
    public struct BT
    {
        /// <summary>
        /// Strategy parameters and their results share one struct, so every copy carries both.
        /// </summary>
        public double deltaTdeb, //heure debut de trading
            deltaTfin, //heure fin de trading
            TS, //trailing stop
            SL, //stoploss,
            BE, //Break Even
            BEprf, //Minimum profit pour Break Even
            CoefTS, //coeficient position du stop
            Prfb, //profit minimum pour open trade
            TP, // take profit
            ACC, //accordeon
            ACCb, //profit pour activer accordeon
            trig,
            slip,
            nmin;
        /// <summary>
        /// Counters start at zero in a default BT; nothing here keeps them consistent with Trds.
        /// </summary>
        public int nbTrd,
            nbtrdB,
            nbtrdS,
            nbwinB,
            nbwinS,
            nblossB,
            nblossS,
            nbeqB,
            nbeqS,
            nbTS,
            nbSL,
            nbBE,
            nbTP,
            nbEOW,
            nbEOD,
            nbTrd1,
            nbAccFail;
        public double TotalGainB,
            TotalGainS,
            TotalLossB,
            TotalLossS,
            Equity,
            ClosePrf,
            OpenPrf,
            DDMax,
            TotalCom;
        /// <summary>
        /// BT is a struct, but arrays and lists are reference types, so copies of a BT share the
        /// same Trds array and balance list.
        /// </summary>
        public Trades[] Trds;
        public List<bal> balance;
        
    }
}
