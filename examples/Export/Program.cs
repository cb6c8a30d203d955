// The host's part of an export: opens the model file named on the command line and runs the export command on it.
using System;
using Autodesk.Revit;

internal static class Program
{
    [STAThread]
    private static int Main(string[] args)
    {
        if (args.Length != 1)
        {
            Console.Error.WriteLine("usage: Export.exe <model file>   (the output file name is read from standard input)");
            return 2;
        }
        var application = new Application();
        application.OpenDocumentFile(args[0]);
        string message = "";
        Result result;
        using (var command = new MidaNo.LcRevitExportCommand())
        {
            result = ((IExternalCommand)command).Execute(new ExternalCommandData(application), ref message, new ElementSet());
        }
        Console.WriteLine(message.Length == 0 ? result.ToString() : result + ": " + message);
        return result == Result.Succeeded ? 0 : 1;
    }
}
