/*
 * Starts the Windows Forms app on an STA thread with en-US culture, a fixed taskbar identity, and
 * a handler that passes UI-thread exceptions to GraphiteMessageDialog, then runs MainForm.
 */
using System.Globalization;
using System.Runtime.InteropServices;
namespace YTPlayer;
internal static class Program
{
    [DllImport("shell32.dll", CharSet = CharSet.Unicode)] private static extern int SetCurrentProcessExplicitAppUserModelID(string appId);
    [STAThread] private static void Main()
    {
        // Setting both the defaults and the current thread makes later threads use en-US too, not
        // just this one.
        CultureInfo culture = CultureInfo.GetCultureInfo("en-US");
        CultureInfo.DefaultThreadCurrentCulture = culture;
        CultureInfo.DefaultThreadCurrentUICulture = culture;
        CultureInfo.CurrentCulture = culture;
        CultureInfo.CurrentUICulture = culture;
        SetCurrentProcessExplicitAppUserModelID("com.evlevio.ytplayer");
        ApplicationConfiguration.Initialize();
        Application.ThreadException += (_, args) => GraphiteMessageDialog.ShowMessage(Form.ActiveForm, "Unable to complete the operation.\r\n" + args.Exception.Message, MessageBoxIcon.Error, false);
        Application.Run(new MainForm());
    }
}
