// Stand-in for the spreadsheet application that loads the add-in, which can't be had here. It does
// the host's part only: its arguments are the selected cells' values; it calls the add-in's entry
// while a WinForms message loop runs, saves a returned picture as qr.png in the working folder
// and prints that file's path.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using OfficeBySquare;

static class Program
{
    [STAThread]
    static void Main(string[] cells)
    {
        // The forms install a WindowsFormsSynchronizationContext, so the add-in's awaits resume on
        // this thread: the command runs inside the message loop, never blocked on.
        var context = new ApplicationContext();
        EventHandler start = null;
        start = (sender, e) =>
        {
            Application.Idle -= start;
            RunCommand(cells, context);
        };
        Application.Idle += start;
        Application.Run(context);
    }

    static async void RunCommand(string[] cells, ApplicationContext context)
    {
        try
        {
            Image picture = await AddIn.GenerateQrCodeAsync(cells);
            if (picture != null)
            {
                string path = Path.GetFullPath("qr.png");
                picture.Save(path, ImageFormat.Png);
                Console.WriteLine(path);
            }
        }
        catch (Exception ex)
        {
            Console.Error.WriteLine(ex);
            Environment.ExitCode = 1;
        }
        finally
        {
            context.ExitThread();
        }
    }
}
