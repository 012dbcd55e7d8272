using System.Windows;

namespace UILib
{
    /// <summary>
    /// App
    /// </summary>
    public class App : Application
    {
    }
}
