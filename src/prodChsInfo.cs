/*
 * Holds a product type, a chs type and a numeric chs id as plain public fields.
 */
namespace PriraLor
{
    public class prodChsInfo
    {
        public string prodType;
        public string chsType;
        public int chsId;
    }
}
