/*
 * Runs App.Main and checks the caption and text of each message box it shows, in order: the
 * identity first, then the voltages before and after a software trigger.
 */
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class AppTests
{
    [Fact]
    public void MainShowsIdentityThenVoltageBeforeAndAfterTrigger()
    {
        var shown = new List<string>();
        var timer = new Timer { Enabled = true };
        timer.Tick += (sender, e) =>
        {
            if (Application.OpenForms.Count == 0) return;
            Form box = Application.OpenForms[0];
            shown.Add(box.Text + " " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
            // Closing each recorded box lets Main go on to its next step and finally return.
            box.Close();
        };
        App.Main(new string[0]);
        Assert.Equal(new[] {
            "Connected to: Stand-in N57xx (no instrument)",
            "Measurements: Voltage value before the trigger = 3\nVoltage value after the trigger = 5" }, shown);
    }
}
