/*
 * Drives the real application from xUnit: the constructor runs the assembly entry point on a
 * thread of its own and polls until a Form1 with a window handle is open, and every control access
 * then goes to that form's thread through Invoke. StartDevice launches a Python script and puts
 * its first output line into the port box. Later script lines land in a list shared with the
 * reader thread, guarded by a lock, which ClickAndAwait polls for the script's acknowledgement.
 * Dispose closes the form and kills the script if it still runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

// Runs the program as Program.Main starts it, on a thread of its own, with stubs/device.py as the device.
public class Form1Tests : IDisposable
{
    Form1 form;
    Process device;
    readonly List<string> deviceOutput = new List<string>();

    public Form1Tests()
    {
        // Main blocks inside Application.Run until the form closes, so it must not run on the test
        // thread.
        new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null)).Start();
        // The handle check matters because Invoke on the form fails until its handle exists.
        Until(() => (form = Application.OpenForms.OfType<Form1>().FirstOrDefault()) != null && form.IsHandleCreated);
    }

    public void Dispose()
    {
        form.Invoke((Action)form.Close);
        if (device != null && !device.HasExited)
            device.Kill();
    }

    static void Until(Func<bool> condition)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            // Polling every 50 ms with a ten second limit makes a missing condition fail the test
            // instead of hanging it.
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out");
            Thread.Sleep(50);
        }
    }

    object On(Func<object> action) => form.Invoke(action);

    /// <summary>
    /// Searches nested controls too and takes the first match.
    /// </summary>
    T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    void StartDevice()
    {
        var script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/device.py");
        device = Process.Start(new ProcessStartInfo("python3", script)
        { UseShellExecute = false, RedirectStandardInput = true, RedirectStandardOutput = true });
        device.OutputDataReceived += (s, e) => { lock (deviceOutput) deviceOutput.Add(e.Data); };
        device.BeginOutputReadLine();
        // The script's first printed line is the port name the form is pointed at.
        Until(() => { lock (deviceOutput) return deviceOutput.Count > 0; });
        On(() => Find<ComboBox>("comboBoxPortname").Text = deviceOutput[0]);
    }

    void ClickAndAwait(string deviceLine, string buttonText)
    {
        var button = Find<Button>("bt_Daten_Prog");
        On(() => { button.PerformClick(); return null; });
        Until(() => { lock (deviceOutput) return deviceOutput.Contains(deviceLine); });
        Assert.Equal(buttonText, On(() => button.Text));
    }

    [Fact]
    public void Start_fills_the_port_box_and_selects_the_first()
    {
        var ports = SerialPort.GetPortNames();
        var box = Find<ComboBox>("comboBoxPortname");
        Assert.NotEmpty(ports);
        Assert.Equal(ports, On(() => box.Items.Cast<string>().ToArray()));
        Assert.Equal(0, On(() => box.SelectedIndex));
    }

    [Fact]
    public void First_click_switches_the_device_to_data_mode()
    {
        var button = Find<Button>("bt_Daten_Prog");
        On(() => Find<ComboBox>("comboBoxPortname").Text = "");
        // With no port name the click throws and the button text stays unchanged.
        Assert.ThrowsAny<Exception>(() => On(() => { button.PerformClick(); return null; }));
        Assert.Equal("Datenmodus", On(() => button.Text));
        StartDevice();
        ClickAndAwait("data mode", "Programmier-Modus");
    }

    [Fact]
    public void Second_click_switches_the_device_to_programming_mode()
    {
        StartDevice();
        ClickAndAwait("data mode", "Programmier-Modus");
        ClickAndAwait("programming mode", "Daten-Modus");
    }

    [Fact]
    public void Data_mode_shows_each_line_the_device_sends()
    {
        StartDevice();
        var box = Find<TextBox>("tb_empfangen");
        Until(() => (string)On(() => box.Text) == "Noch nichts");
        ClickAndAwait("data mode", "Programmier-Modus");
        foreach (var line in new[] { "12.5", "13.0" })
        {
            device.StandardInput.WriteLine(line);
            // Flushing sends the line to the script at once rather than leaving it buffered.
            device.StandardInput.Flush();
            Until(() => (string)On(() => box.Text) == line);
        }
    }
}
