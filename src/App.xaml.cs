using System.Windows;

namespace Validation
{
    /// <summary>
    /// This is the main class (the entry point).
    /// </summary>
    public partial class App : Application
    {
    }
}
