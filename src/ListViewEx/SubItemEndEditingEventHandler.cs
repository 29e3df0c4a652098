/*
 * Declares the handler signature for events that carry SubItemEndEditingEventArgs.
 */
namespace ListViewEx
{
    public delegate void SubItemEndEditingEventHandler(object sender, SubItemEndEditingEventArgs e);
}
