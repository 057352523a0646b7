/*
 * Starts LordaRex.exe from the folder above this assembly's folder, then shuts this application
 * down; if the launch throws, a message box reports it before the shutdown.
 */
using System;
using System.Windows;

namespace AlnoRex_Center;

/// <summary>
/// Interaction logic for App.xaml
/// </summary>
public partial class App : Application
{
    private void Application_Startup(object sender, StartupEventArgs e)
    {
        // Calls the private method LaunchActivation()
        LaunchActivation();

        // Shutdown runs after LaunchActivation returns, whether or not the launch succeeded.
        try
        {
            // Exit this application
            Application.Current.Shutdown();
        }
        catch { }
    }

    private void LaunchActivation()
    {
        try
        {
            string pathToExe = System.Reflection.Assembly.GetExecutingAssembly().Location;
            System.IO.FileInfo fi = new System.IO.FileInfo(pathToExe);

            System.Diagnostics.Process process = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo processStartInfo = new System.Diagnostics.ProcessStartInfo();
            // For example, an assembly in X\bin starts X\LordaRex.exe; at a drive root Parent is
            // null, which throws into the catch below.
            processStartInfo.FileName = System.IO.Path.Combine(fi.Directory.Parent.FullName, "LordaRex.exe");
            process.StartInfo = processStartInfo;
            process.Start();
        }
        catch (Exception)
        {
            MessageBox.Show("Launch AlnoRex Helper Failed");
        }
    }
}
