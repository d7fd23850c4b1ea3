/*
 * A grid_control subclass that adds no members or handlers of its own.
 */
namespace PublicRelations
{
    public class order_search_grid : grid_control
    {
    }
}
