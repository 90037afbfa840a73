/*
 * Pairs an item of any type with a settable selection flag.
 */
namespace bellatia.csa.Models
{
    public class SelectableItemWrapper<T>
    {
        public bool IsSelected { get; set; }
        public T Item { get; set; }
    }
}
