/*
 * Maps a tab page caption to MainTabPageEnum by an exact, case-sensitive match. Any other caption,
 * null included, throws a plain Exception.
 */
using System;

namespace Norrizo.MwAccess.Client
{
    public static class MainTabPageEnums
    {
        public static MainTabPageEnum ConvertStringToEnum(string TabPageText)
        {
            switch (TabPageText)
            {
                case "Trades":
                    return MainTabPageEnum.Trades;
                case "Trade Sets":
                    return MainTabPageEnum.TradeSets;
                default:
                    throw new Exception();
            }
        }
    }
}
