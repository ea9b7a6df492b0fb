/*
 * Callback that SelectControl invokes on its listeners when its scale selection changes.
 */
namespace PocketConverter
{
    public interface ScaleChangeListener
    {
        void ScaleChanged();
    }
}
