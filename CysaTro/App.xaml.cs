using System.Windows;

namespace CysaTro;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application { }
