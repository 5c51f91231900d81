// Stand-in for Windows.Foundation (UWP): the typed event handler the window's events use.
namespace Windows.Foundation
{
    public delegate void TypedEventHandler<TSender, TResult>(TSender sender, TResult args);
}
