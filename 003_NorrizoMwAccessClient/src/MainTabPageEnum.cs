/*
 * Names the two main tab pages: trades and trade sets.
 */
namespace Norrizo.MwAccess.Client {
    public enum MainTabPageEnum {
        Trades,
        TradeSets
    }
}
