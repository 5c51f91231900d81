// Stand-in for Windows.ApplicationModel.DesignMode (UWP): the app never runs inside a designer here.
namespace Windows.ApplicationModel
{
    public static class DesignMode
    {
        /// <summary>
        /// False: the app runs, not a designer.
        /// </summary>
        public static bool DesignModeEnabled => false;
    }
}
