using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using WindowsFormsApplication1;
using Xunit;

// Runs the program as Program.Main starts it, on a thread of its own.
public class Form1Tests : IDisposable
{
    Form1 form;

    public Form1Tests()
    {
        new Thread(() => typeof(Form1).Assembly.EntryPoint.Invoke(null, null)).Start();
        Until(() => (form = Application.OpenForms.OfType<Form1>().FirstOrDefault()) != null && form.IsHandleCreated);
    }

    public void Dispose()
    {
        form.Invoke((Action)form.Close);
    }

    static void Until(Func<bool> condition)
    {
        var watch = Stopwatch.StartNew();
        while (!condition())
        {
            Assert.True(watch.Elapsed < TimeSpan.FromSeconds(10), "timed out");
            Thread.Sleep(50);
        }
    }

    object On(Func<object> action) => form.Invoke(action);

    T Find<T>(string name) where T : Control => (T)form.Controls.Find(name, true)[0];

    [Fact]
    public void Start_fills_the_port_box_and_selects_the_first()
    {
        var ports = SerialPort.GetPortNames();
        var box = Find<ComboBox>("comboBoxPortname");
        Assert.NotEmpty(ports);
        Assert.Equal(ports, On(() => box.Items.Cast<string>().ToArray()));
        Assert.Equal(0, On(() => box.SelectedIndex));
    }
}
