using Avalonia;
using Avalonia.Markup.Xaml;
using MelbeLor.ViewModels;

namespace MelbeLor;

/// <summary>
/// The tray application; it has no window, only the tray icon and its menu.
/// </summary>
public partial class App : Application
{
    public override void Initialize()
    {
        DataContext = new AppViewModel();
        AvaloniaXamlLoader.Load(this);
    }
}
