/*
 * Declares an empty class with no fields, methods or constructors.
 */
namespace item_exchange_v1
{
    class ItemExchangeLod
    {
    }
}
