using System.Collections.Concurrent;
using System.Diagnostics;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace YTPlayer.Tests;

/// <summary>
/// Drives the program's forms the way a person would: through their own controls, events and
/// message loop.
/// </summary>
internal static class Ui
{
    private static readonly BlockingCollection<Action> Work = new();

    static Ui()
    {
        Thread thread = new(() =>
        {
            foreach (Action action in Work.GetConsumingEnumerable()) action();
        }) { IsBackground = true };
        thread.SetApartmentState(ApartmentState.STA);
        thread.Start();
    }

    /// <summary>
    /// Runs a test on the one UI thread: Mono's Windows Forms delivers a thread's messages, and
    /// every posted callback, only to the thread that first made a control.
    /// </summary>
    internal static void Run(Action test)
    {
        ExceptionDispatchInfo? failure = null;
        using ManualResetEventSlim done = new();
        Work.Add(() =>
        {
            try { test(); }
            catch (Exception exception) { failure = ExceptionDispatchInfo.Capture(exception); }
            finally { done.Set(); }
        });
        done.Wait();
        failure?.Throw();
    }

    /// <summary>
    /// A control or field that the form keeps private, found by its designer name.
    /// </summary>
    internal static T Field<T>(object owner, string name) =>
        (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic)!.GetValue(owner)!;

    /// <summary>
    /// Runs the message loop, so posted events and awaits go on, until the condition holds.
    /// </summary>
    internal static void WaitFor(Func<bool> condition, int milliseconds = 10000)
    {
        Stopwatch clock = Stopwatch.StartNew();
        while (!condition())
        {
            if (clock.ElapsedMilliseconds > milliseconds) throw new TimeoutException("The condition did not come true in time.");
            Application.DoEvents();
            Thread.Sleep(5);
        }
    }

    /// <summary>
    /// Answers the next modal form of type T, from inside its own message loop, once it is shown.
    /// </summary>
    internal static void WhenShown<T>(Action<T> answer) where T : Form
    {
        System.Windows.Forms.Timer timer = new() { Interval = 50 };
        timer.Tick += (_, _) =>
        {
            if (Application.OpenForms.OfType<T>().FirstOrDefault(form => form.Visible) is not T form) return;
            timer.Dispose();
            answer(form);
        };
        timer.Start();
    }

    /// <summary>
    /// Answers the next message dialog with the given button and hands back its text.
    /// </summary>
    internal static Func<string> AnswerMessage(string button)
    {
        string text = string.Empty;
        WhenShown<GraphiteMessageDialog>(dialog =>
        {
            text = Field<TextBox>(dialog, "MessageText").Text;
            Field<GraphiteButton>(dialog, button).PerformClick();
        });
        return () => text;
    }

    internal static void Mouse(Control control, string handler, MouseButtons button, int x, int y) =>
        control.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)!
            .Invoke(control, [new MouseEventArgs(button, 1, x, y, 0)]);
}
