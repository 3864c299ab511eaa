/*
 * Main window that exposes a shared static logger and an exception handler built on it, and loads
 * its XAML layout when constructed.
 */
using System.Windows;

namespace CysaTro;

/// <summary>
/// Interaction logic for MainWindow.xaml
/// </summary>
public partial class MainWindow : Window
{
    public static readonly ExceptionUtils.ILogger Logger = new Logger();

    /// <summary>
    /// Must stay below Logger because static initializers run in textual order, so moving it above
    /// would pass a null logger.
    /// </summary>
    public static readonly ExceptionUtils.IExceptionHandler ExceptionHandler =
        new ExceptionUtils.ExceptionHandler(Logger, (_, _) => { });

    public MainWindow()
    {
        InitializeComponent();
    }
}
