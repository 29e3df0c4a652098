/*
 * Declares the handler signature for events that carry SubItemEventArgs.
 */
namespace ListViewEx
{
    public delegate void SubItemEventHandler(object sender, SubItemEventArgs e);
}
