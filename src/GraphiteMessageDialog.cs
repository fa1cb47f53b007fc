/*
 * Shows a themed modal message or confirmation box sized to its text. The constructor picks the
 * title, colour and buttons from the icon and the confirm flag. It then measures the message to
 * set the text box height and moves the buttons and the window's bottom edge below it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace YTPlayer;

public partial class GraphiteMessageDialog : GraphiteForm
{
    public GraphiteMessageDialog()
    {
        InitializeComponent();
    }

    internal GraphiteMessageDialog(string message, MessageBoxIcon icon, bool confirm) : this()
    {
        // In confirm mode the title is always "Confirm", whatever the icon.
        TitleLabel.Text = confirm ? "Confirm" : icon switch
        {
            MessageBoxIcon.Warning => "Warning",
            MessageBoxIcon.Error => "Error",
            _ => "YTPlayer"
        };
        TitleLabel.ForeColor = icon switch
        {
            MessageBoxIcon.Warning => GraphiteTheme.Warning,
            MessageBoxIcon.Error => GraphiteTheme.Error,
            _ => GraphiteTheme.Text
        };
        MessageText.Text = message;
        ConfirmBt.Text = confirm ? "Remove video" : "OK";
        // Confirm mode returns Yes instead of OK and shows the Cancel button.
        ConfirmBt.DialogResult = confirm ? DialogResult.Yes : DialogResult.OK;
        CancelBt.Visible = confirm;

        // Text is measured with word wrap at the box width minus 24 pixels.
        var requiredHeight = TextRenderer.MeasureText(
            message,
            MessageText.Font,
            new Size(MessageText.Width - 24, 10000),
            TextFormatFlags.WordBreak).Height;
        float dpi = DeviceDpi / 96f;
        // For example, at 144 DPI the scale is 1.5, so the padding is 24 pixels and the height
        // stays between 98 and 510.
        var messageHeight = Math.Clamp(
            requiredHeight + (int)Math.Round(16 * dpi),
            (int)Math.Round(65 * dpi),
            (int)Math.Round(340 * dpi));
        MessageText.Height = messageHeight;
        // The scrollbar appears only when the text cannot fit within the clamped height.
        MessageText.ScrollBars = requiredHeight + 8f * dpi > messageHeight ? ScrollBars.Vertical : ScrollBars.None;
        ButtonsPanel.Top = MessageText.Bottom + (int)Math.Round(18 * dpi);
        ClientSize = new(ClientSize.Width, ButtonsPanel.Bottom + (int)Math.Round(16 * dpi));
    }

    internal static DialogResult ShowMessage(IWin32Window owner, string message, MessageBoxIcon icon, bool confirm = false)
    {
        // The dialog is disposed as soon as the modal loop returns its result.
        using var dialog = new GraphiteMessageDialog(message, icon, confirm);
        return dialog.ShowDialog(owner);
    }

    private void CloseBt_Click(object sender, EventArgs e)
    {
        // The title-bar close button counts as Cancel.
        DialogResult = DialogResult.Cancel;
        Close();
    }
}
