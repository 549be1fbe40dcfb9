namespace Norrizo.MwAccess.TradeVariability
{
}
