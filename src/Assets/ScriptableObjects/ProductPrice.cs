/*
 * Holds a product's price as a single integer coin amount.
 */
namespace Assets.ScriptableObjects
{
    public struct ProductPrice
    {
        public int coinValue;
    }
}
