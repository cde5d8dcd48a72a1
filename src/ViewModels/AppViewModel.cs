/*
 * Supplies a UI's status line and commands: StatusText is rebuilt from the version and configured
 * port on each read, and each command wraps a parameterless action in RelayCommand.
 */
using System;
using System.Diagnostics;
using System.Windows.Input;

using Serilog;
using MelbeLor.Helpers;
using MelbeLor.Services;

namespace MelbeLor.ViewModels
{
    public class AppViewModel
    {
        public string StatusText => $"Agent v{AppVersion.Current}: Çalışıyor (port {AppSettings.Instance.Settings.AgentPort})";
        /// <summary>
        /// Each read of these properties builds a new RelayCommand instance.
        /// </summary>
        public ICommand OpenPortalCommand => new RelayCommand(OpenPortal);
        public ICommand ExitCommand => new RelayCommand(AppShutdown.Request);
        public ICommand CheckForUpdatesCommand => new RelayCommand(() => { UpdateService.Instance.CheckAsync(manual: true); });

        private void OpenPortal()
        {
            // Any exception from launching the browser is logged and swallowed, so the command
            // never throws.
            try
            {
                Process.Start(new ProcessStartInfo("https://app.agent-portal.example") { UseShellExecute = true });
            }
            catch (Exception ex)
            {
                Log.Error(ex, "Portal açılamadı");
            }
        }
    }

    public class RelayCommand : ICommand
    {
        private readonly System.Action _execute;
        public RelayCommand(System.Action execute) { _execute = execute; }
        public event System.EventHandler? CanExecuteChanged;
        /// <summary>
        /// Always true, so the command is never disabled; Execute ignores its parameter.
        /// </summary>
        public bool CanExecute(object? parameter) => true;
        public void Execute(object? parameter) { CanExecuteChanged?.Invoke(this, System.EventArgs.Empty); _execute(); }
    }
}
