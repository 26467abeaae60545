/*
 * Single PrüfungInfo marker reachable through Instance. The private constructor blocks outside
 * creation, and Equals accepts any RestartPrüfungInfo.
 */
namespace Telrovik.BusinessObjects.Rechnung
{
    public class RestartPrüfungInfo : PrüfungInfo
    {
        public static RestartPrüfungInfo Instance = new RestartPrüfungInfo();
        private RestartPrüfungInfo() { }

        public override bool Equals(object obj)
        {
            return obj is RestartPrüfungInfo;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
