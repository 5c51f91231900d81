using Windows.ApplicationModel.Activation;
using Windows.UI.Xaml;

namespace ValneTro
{
#if DISABLE_XAML_GENERATED_MAIN
    public static class Program
    {
        static void Main(string[] args)
        {
            Application.Start((p) => new App());
        }
    }
#endif
}
